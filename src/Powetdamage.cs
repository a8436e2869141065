/*
 * Manages the boss's health, guarding, hit effects and defeat. Each frame Update copies
 * PowetBougyohantei's flag into Bougyo, which picks rocket or rocket2 on contact and holds back
 * most damage animations, though hp still drops while guarding. The collision handlers lower hp
 * and resize the health bar cached in Start. Once hp is below 1, Update raises the saved men value
 * to 8, slows time for a tenth of a second, then triggers Dead unless SA is set. Powetugoki and
 * Powethp0 read hp and Bougyo from this component.
 */
using UnityEngine;

using UnityEngine.UI;

public class Powetdamage : MonoBehaviour
{
    
    public float hp = 30000f;
    public float Maxhp = 30000f;
    public Rigidbody2D rocket;
    
    public Rigidbody2D rocket2;
    
    private SpriteRenderer healthBar;                  //ヘルスバーのスプライト
    private Vector3 healthScale;                       //ヘルスバーの長さ

    public bool SA;
    //ダメージ
    public float BukiDamage = 15f;
    public float TobidouguDamage = 30f;
    public float yoko = 600f;
    public float ue = 200f;
    private Powetugoki PowetCtrl2;
    public float time;
    public float time2;
    /// <summary>
    /// This is looked up every frame, and Update needs a PowetBougyohantei in the scene or it
    /// throws.
    /// </summary>
    PowetBougyohantei Bougyohantei;

    /// <summary>
    /// When true, hits spawn rocket2 instead of rocket and skip the Powetdamage animation, but hp
    /// loss is not blocked.
    /// </summary>
    public bool Bougyo = true;

    // Use this for initialization
    void Start()
    {
        healthBar = GameObject.Find("HealthBarBoxer").GetComponent<SpriteRenderer>();
        healthScale = healthBar.transform.localScale;          // ヘルスバーの現在の長さを取得                                                      
    }

    // Update is called once per frame
    void Update()
    {

       

        PowetCtrl2 = FindObjectOfType<Powetugoki>();
        Bougyohantei = FindObjectOfType<PowetBougyohantei>();




        if (Bougyohantei.Bougyohantei)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("PowetBougyo");


            Bougyo = true;

        }
        else
        {
            Bougyo = false;
        }

        // Below 1 counts as defeated, which matches the hp >= 1 checks in the collision handlers.
        if (hp < 1f)
        {
            time2 += Time.deltaTime;
            // ストック保存
            int men = PlayerPrefs.GetInt("men", 1);
            // Values from 1 to 7 become 8, and anything else is left unchanged.
            if (men > 0 && men < 8)
            {
                PlayerPrefs.SetInt("men", 8);
            }

            if (time2 <= 0.1f)
            {
                // Time.deltaTime is scaled, so the 0.1 s slow phase lasts about 2 s of real time
                // at 0.05.
                Time.timeScale = 0.05f;
            }
            else
            if (time2 > 0.1f && !SA)
            {
                // If SA is still set after 0.1 s, neither branch runs and time stays at 0.05 until
                // SA clears.
                Time.timeScale = 1f;
                Animator anim = GetComponent<Animator>();
                    
                anim.SetTrigger("Dead");
            }
        }







    }


    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue" )
        {
            // Damage is taken on every physics step of contact: at 15 per step, 100 steps remove
            // 1500 of the 30000.
            hp = hp - BukiDamage;

            UpdateHealthBar();




            // The time value keeps its total across separate contacts, and each 3 s of total
            // contact plays Powetjump and starts the count again.
            time += Time.deltaTime;
            if (time >= 3.0f)
            {


                Animator anim = GetComponent<Animator>();


                anim.Play("Powetjump");
                time = 0;
            }
        }

        if (collision.gameObject.tag == "ue")
        {
            // Unlike the sideways pushes, the upward launch ignores hp.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }

        // The sideways push below always moves the boss, but the damage animation needs both SA
        // and guarding to be off.
        if (collision.gameObject.tag == "yoko" & hp >= 1f && !SA && !Bougyo)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Powetdamage");
        }

        if (collision.gameObject.tag == "yoko" && hp >= 1f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);
        }

        if (collision.gameObject.tag == "yokohidari" && hp >= 1f && !SA && !Bougyo)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Powetdamage");
        }

        if (collision.gameObject.tag == "yokohidari" & hp >= 1f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);
        }
        // Below a tenth of Maxhp, which is 3000 at the defaults, sideways pushes also trigger
        // Down.
        if (collision.gameObject.tag == "yoko" && hp < Maxhp / 10)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");
        }


        if (collision.gameObject.tag == "yokohidari" && hp < Maxhp / 10)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");
        }

    }

    void OnCollisionEnter2D (Collision2D collision)
	{
		//投擲物爆発


		if (collision.gameObject.tag == "Buki" & !Bougyo || collision.gameObject.tag == "tyotto"&& !Bougyo
            || collision.gameObject.tag == "Tobidougu"&& !Bougyo || collision.gameObject.tag == "yoko" && !Bougyo
              || collision.gameObject.tag == "yokohidari" && !Bougyo || collision.gameObject.tag == "ue"&& !Bougyo
            ) {
			foreach (ContactPoint2D hit in collision.contacts) {
				Instantiate (rocket, hit.point, Quaternion.Euler (new Vector3 (0, 0, 0)));


			}

		}

        //受け流し爆発

        if (collision.gameObject.tag == "Buki" & Bougyo || collision.gameObject.tag == "tyotto"& Bougyo
            || collision.gameObject.tag == "Tobidougu" & Bougyo || collision.gameObject.tag == "yoko"& Bougyo
              || collision.gameObject.tag == "yokohidari" & Bougyo || collision.gameObject.tag == "ue"& Bougyo
            ) {
            foreach (ContactPoint2D hit in collision.contacts)
            {
                Instantiate(rocket2, hit.point, Quaternion.Euler(new Vector3(0, 0, 0)));


            }

        }



        // Only weapon, tyotto and projectile tags play the hit animation on first contact; the
        // sideways tags play it from OnCollisionStay2D instead.
        if (
            (collision.gameObject.tag == "Buki" && hp >= 1f && !Bougyo && !SA && time < 3.0f)
             || (collision.gameObject.tag == "tyotto" && hp >= 1f && !Bougyo && !SA && time < 3.0f)
            || (collision.gameObject.tag == "Tobidougu" && hp >= 1f && !Bougyo && !SA && time < 3.0f))
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Powetdamage");
        }







        // Projectile damage applies even while guarding.
        if (collision.gameObject.tag == "Tobidougu"  & hp >= 1f)
        {
            hp = hp - TobidouguDamage;
 

            UpdateHealthBar();
        }






        // The ue tag stuns even while guarding, while shibire stuns only when there is no guard.
        if (collision.gameObject.tag == "shibire" && !Bougyo && hp >= 1f || collision.gameObject.tag == "ue" && hp >= 1f)
        {
            Animator anim = GetComponent<Animator>();
           anim.SetTrigger("shibire");
        }
    }






    public void UpdateHealthBar()
    {
        if (hp > 0)
        {
            // If the full bar is 6 wide, hp 3000 of 30000 gives 0.6; at 0 or below the bar keeps
            // its last length.
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1f, 1f);
        }


    }

}
