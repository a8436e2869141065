/*
 * Keeps this character's hp in the PlayerPrefs key "hpnow" so damage carries across scenes; it
 * loads the value in Start and saves it on touching "Finish". Contacts drain hp and resize a
 * health bar found by name. Once hp is 0 or less, Update plays "Dead" and runs a brief slow-motion
 * sequence. After 5 seconds it resets the saved hp and loads a game-over scene chosen by the saved
 * "makesuu" count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class vellarexDamage : MonoBehaviour
{

    private float hp;
    public float Maxhp = 7000;
    public float BukiDamage = 10;
    public float TobidouguDamage = 20;
    public float yoko = 600;
    public float ue = 200;
    private SpriteRenderer healthBar;
    private Vector3 healthScale;
    
    public float time;
    public bool Dead;
    // Use this for initialization
    void Start()
    {
        // Falls back to 7000 when the key has never been saved.
        hp = PlayerPrefs.GetFloat ("hpnow",7000);
        healthBar = GameObject.Find("HealthBaraikawa").GetComponent<SpriteRenderer>();
        healthScale = healthBar.transform.localScale;
        // Sets the bar at once to the carried-over hp: 3500 of 7000 starts at half width.
        healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1, 1);




        
        
    }

    // Update is called once per frame
    void Update()
    {

        if (hp <= 0 )
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Dead");
            time = time + Time.deltaTime;
            Dead=true;
            
            
            // Each frame sets 0.03, then the checks below override it: 0.5 up to 0.05 seconds,
            // 0.03 until 0.13, then normal speed. time grows by scaled deltaTime, so the slow
            // stretch lasts longer in real seconds.
            Time.timeScale = 0.03f;
            
            if (time <= 0.05f)
            {
                Time.timeScale = 0.50f;
            }
            
            if (time >= 0.13f)
            {
                Time.timeScale = 1f;
            }
            if (time >= 5)//少しおいて消える
            {


                
                    // Reset so the next load of the saved value starts at full health.
                    PlayerPrefs.SetFloat("hpnow", 7000);
               

                int  makesuu = PlayerPrefs.GetInt("makesuu", 0);
                // makesuu of 2 or more loads Gameover2, exactly 1 loads Gameover1, and 0 or below
                // loads Gameover.
                if (makesuu >1)//はじめからしかいないのときと分離
                {
                    SceneManager.LoadScene("0-6.Gameover2");
                } else if (makesuu<2 && makesuu>0)
                {
                    SceneManager.LoadScene("0-6.Gameover1");
                }
                else
                {
                    SceneManager.LoadScene("0-6.Gameover");
                }
            }
            
        }

    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire")
        {
            hp = hp - BukiDamage;
            UpdateHealthBar();

        }

        if (collision.gameObject.tag == "ue")
        {
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }

        if (collision.gameObject.tag == "yoko")
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);
        }

        if (collision.gameObject.tag == "yokohidari")
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Finish")
        {
            PlayerPrefs.SetFloat("hpnow", hp);
        }


        if (collision.gameObject.tag == "Tobidougu")
        {
            hp = hp - TobidouguDamage;
            UpdateHealthBar();
        }

        if (collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue")
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("shibire");


        }


    }

    public void UpdateHealthBar()
    {
        if (hp > 0)
        {
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1, 1);
        }

    }
}
