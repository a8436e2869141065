/*
 * Tracks a boss's hit points, shrinks the HealthBarBoss1 sprite to match, and plays hit and death
 * reactions. Collision callbacks subtract damage and push the body by tag. Update watches for hp
 * reaching 0 and then runs a short slow motion before the Dead animation. Start must find
 * HealthBarBoss1, because UpdateHealthBar scales the bar from the width stored there.
 */
using UnityEngine;

public class ZendadexDamage : MonoBehaviour
{
    private SpriteRenderer healthBar;
    private Vector3 healthScale;
    
    public bool SA;

    public float time;
    public float hp = 5000;
    public float Maxhp = 5000;
    public float BukiDamage = 10f;
    public float TobidouguDamage = 20f;
    public float yoko = 600f;
    public float ue = 200f;
    
    // Start is called before the first frame update
    void Start()
    {
        healthBar = GameObject.Find("HealthBarBoss1").GetComponent<SpriteRenderer>();
        // This starting scale is the full-health width, and every later bar width is a fraction of
        // it.
        healthScale = healthBar.transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        if (hp <= 0)
        {
            time += Time.deltaTime;

            // The saved men value defaults to 1 and is raised to 5 only when it is exactly 4.
            int men = PlayerPrefs.GetInt("men", 1);
            if (men > 3 && men < 5)
            {
                PlayerPrefs.SetInt("men", 5);
            }
            
            // time counts scaled seconds, so at 0.05 speed the first 0.1 of it lasts about 2 real
            // seconds before normal speed returns.
            if (time <= 0.1f)
            {
                Time.timeScale = 0.05f;
            }
            
            else
            {
                Time.timeScale = 1;
                
                Animator anim = this.GetComponent<Animator>();
                anim.SetBool("Dead 0", true);
                anim.SetTrigger("Dead");    
            }   
        }
    }
    
    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || 
            collision.gameObject.tag == "ue")
        {
            // Subtracted on every stay call with no hp check, so 500 calls at the default 10 empty
            // 5000 hp, and hp can go below 0.
            hp -= BukiDamage;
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
        if (collision.gameObject.tag == "Tobidougu" && hp >= 1f)
        {
            hp -= TobidouguDamage;
            UpdateHealthBar();
        }

        // SA only blocks the reaction triggers; damage above is still applied.
        if (collision.gameObject.tag == "Buki" && hp >= 1f && !SA || 
            collision.gameObject.tag == "tyotto" && hp >= 1f && !SA ||
            collision.gameObject.tag == "Tobidougu" && hp >= 1f && !SA ||
            collision.gameObject.tag == "yoko" && hp >= 1f && !SA ||
            collision.gameObject.tag == "yokohidari" && hp >= 1f && !SA ||
            collision.gameObject.tag == "ue" && hp >= 1f && !SA)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetTrigger("Damage");
        }

        // An ue contact sets both the Damage and shibire triggers when SA is off.
        if (collision.gameObject.tag == "shibire" && !SA || collision.gameObject.tag == "ue" && !SA)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetTrigger("shibire");
        }
    }

    public void UpdateHealthBar()
    {
        // For example, hp 2500 of 5000 sets the width to half the stored width. At 0 or below, the
        // bar keeps its last width.
        if (hp > 0)
        {
            healthBar.transform.localScale = new Vector3
                (healthScale.x * (hp / Maxhp) * 1f, 1f, 1f);
        }
    }
}
