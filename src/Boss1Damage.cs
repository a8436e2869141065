/*
 * Tracks the boss's hit points, scales its health bar and plays hit, stun and death animations
 * from 2D collisions. The collision handlers lower hp and call UpdateHealthBar, which resizes the
 * bar sprite cached in Start. Update watches hp and, once it reaches zero, raises the saved men
 * value to 2. It then slows time for a tenth of a second, restores normal speed and sets Dead.
 */
using UnityEngine;

using UnityEngine.UI;

public class Boss1Damage : MonoBehaviour
{
    public float hp = 5000f;
    public float Maxhp = 5000f;
    private SpriteRenderer healthBar;                  //ヘルスバーのスプライト
    private Vector3 healthScale;                       //ヘルスバーの長さ

    public bool SA;
    //ダメージ
    public float BukiDamage = 10f;
    public float TobidouguDamage = 20f;
    public float yoko = 600f;
    public float ue = 200f;
    public float time;
    // Use this for initialization
    void Start()
    {



        healthBar = GameObject.Find("HealthBarBoss1").GetComponent<SpriteRenderer>();
        // This full-health scale is the reference, and every later bar length is a fraction of its
        // x.
        healthScale = healthBar.transform.localScale;          // ヘルスバーの現在の長さを取得                                                      
    }

    // Update is called once per frame
    void Update()
    {
        if (hp <= 0)
        {

            // Time.deltaTime is scaled, so at time scale 0.05 the 0.1 s threshold below takes
            // about 2 s of real time.
            time += Time.deltaTime;
            // ストック保存
            int men = PlayerPrefs.GetInt("men", 1);
            // Only a saved value of 1 becomes 2, and any other value is left unchanged.
            if (men > 0 && men < 2)
            {
                PlayerPrefs.SetInt("men", 2);
            }
            if (time <= 0.1f)
            {
                Time.timeScale = 0.05f;
            }
            else

            {
                Time.timeScale = 1f;




                Animator anim = GetComponent<Animator>();

                anim.SetBool("Dead", true);

                anim.SetTrigger("Dead");
            }
        }




    }


    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue")
        {
            // This runs on every physics step while contact lasts, so at 10 per step, 50 steps of
            // contact remove 500 hp.
            hp = hp - BukiDamage;

            UpdateHealthBar();
        }





        if (collision.gameObject.tag == "ue" && hp >= 1f)
        {
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }

        if (collision.gameObject.tag == "yoko" && hp >= 1f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);
        }


        if (collision.gameObject.tag == "yokohidari" && hp >= 1f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);
        }


    }

    void OnCollisionEnter2D(Collision2D collision)
    {

		
            
            // Projectiles take TobidouguDamage once per new contact rather than on every step.
            if (collision.gameObject.tag == "Tobidougu" && hp >= 1f)
            {
                hp = hp - TobidouguDamage;
                
                UpdateHealthBar();
            }
        

        if (collision.gameObject.tag == "Buki" && hp >= 1f && !SA || collision.gameObject.tag == "tyotto" && hp >= 1f && !SA
            || collision.gameObject.tag == "Tobidougu" && hp >= 1f && !SA || collision.gameObject.tag == "yoko" && hp >= 1f && !SA
              || collision.gameObject.tag == "yokohidari" && hp >= 1f && !SA || collision.gameObject.tag == "ue" && hp >= 1f && !SA
            )
        {




            Animator anim = GetComponent<Animator>();


            anim.SetTrigger("Damage");
        }






        // The ue tag both damages and stuns, and neither branch checks hp.
        if (collision.gameObject.tag == "shibire" && !SA || collision.gameObject.tag == "ue" && !SA)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("shibire");
        }
        

    }




    public void UpdateHealthBar()
    {

        if (hp > 0)
        {
            // If the full bar is 4 wide, hp 2500 of 5000 gives 2; at hp 0 or below the bar keeps
            // its last length.
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1f, 1f);
        }


    }

}
