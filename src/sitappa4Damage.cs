/*
 * Holds this enemy's hit points, shrinks a health-bar sprite found by name as they fall, and plays
 * hit reactions. Weapon tags drain BukiDamage on every physics step of contact, while "Tobidougu"
 * costs TobidouguDamage once, on first contact. Knockback forces and the "Down", "shibire" and
 * "Dead" triggers follow the tag. Start must run before any hit, because UpdateHealthBar uses the
 * bar it caches.
 */
using UnityEngine;

public class sitappa4Damage : MonoBehaviour
{

    public float hp = 5000;
    public float Maxhp = 5000;
    public Rigidbody2D rocket;
    public float BukiDamage = 10;
    public float TobidouguDamage = 20;
    public float yoko = 600;
    public float ue = 200;

    private SpriteRenderer healthBar;
    private Vector3 healthScale;

    // Use this for initialization
    void Start()
    {
        healthBar = GameObject.Find("HealthBarsitappa4").GetComponent<SpriteRenderer>();
        // The starting scale is the full-health width that UpdateHealthBar scales down.
        healthScale = healthBar.transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
      
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue")
        {
            // Applied on each physics step while touching: at 50 steps a second the default 10
            // drains 500 a second, emptying 5000 hp in 10 seconds.
            hp = hp - BukiDamage;
            UpdateHealthBar();
        }

        // Checked on every contact step once hp is 0 or less, so "Dead" is set again for as long
        // as any contact lasts.
        if (hp <= 0)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Dead");
        }

        
        if (collision.gameObject.tag == "ue")
        {
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }
        if (collision.gameObject.tag == "yoko" & hp>=1)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);

            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }

        if (collision.gameObject.tag == "yokohidari" & hp >= 1)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);

            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }

        // With Maxhp 5000 this fires below 2500, on top of the knockback above.
        if (collision.gameObject.tag == "yoko" && hp < Maxhp / 2)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");
        }
        if (collision.gameObject.tag == "yokohidari" && hp < Maxhp / 2)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");

            
        }
       
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari" || collision.gameObject.tag == "ue")
        {
            foreach (ContactPoint2D contact in collision.contacts)
            {

                Instantiate(rocket, contact.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }


        }
        // && binds before ||, so "tyotto" plays Damage even when hp is below 1.
        if (collision.gameObject.tag == "Buki" && hp>=1 || collision.gameObject.tag == "tyotto")
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }

        if (collision.gameObject.tag == "Tobidougu" & hp >= 1)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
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
            // Width is proportional to hp: 2500 of 5000 gives half width. At 0 or less the bar
            // keeps its last width.
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1, 1);
        }
    }
}
