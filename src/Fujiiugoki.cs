/*
 * Runs a ground enemy that reacts to the object tagged Player. While a collider stays inside its
 * trigger it turns, walks and rolls random attacks, and its collisions apply knockback, kicks, hit
 * effects and grounded state. The horizontal gap kyori is always the Player's x minus Position.
 * Only OnTriggerStay2D refreshes Position, so the collision handlers read the position stored on
 * the last trigger call. jump, set and cleared by ground or Mono contact, gates walking,
 * attacking, kicking and knockback. SA blocks turning and the random specials, but not walking or
 * attacking.
 */
using UnityEngine;

public class Fujiiugoki : MonoBehaviour
{
    private Vector2 Position;

    public bool jump;
    public bool facingRight = true;

    public Rigidbody2D rocket;

    public float walkForce = 50f;
    public float maxWalkSpeed = 3f;

    /// <summary>
    /// Seconds of Player contact, counted in OnCollisionStay2D and wrapped back to 0 at each
    /// 1-second mark. The count is kept between separate contacts.
    /// </summary>
    public float time;
    /// <summary>
    /// Seconds of Buki contact, reset to 0 each time it reaches 0.6 and fires Homing.
    /// </summary>
    public float time2;
    
    public float tyottozure = 500f;
    public float tobidouguzure = 200f;
    
    public bool SA;

    // Start is called before the first frame update
    void Start()
    {
        Animator anim = this.GetComponent<Animator>();
        anim.SetBool("Grounded", true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    void OnTriggerStay2D(Collider2D col)
    {
        Position = transform.position;
        float kyori = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
        
        // Range with int arguments excludes the upper bound, so Ra runs from 1 to 2999 and each
        // single value has a 1 in 2999 chance per call.
        int Ra = Random.Range(1, 3000);
        
        // Flips when the Player or a Tobidougu is on the side named by these checks. For example,
        // kyori -2 with facingRight false flips the object and sets facingRight to true.
        if (col.tag == "Player" && kyori < 0f && !facingRight && !SA || 
            col.tag == "Player" && kyori > 0f && facingRight && !SA ||
            col.tag == "Tobidougu" && kyori < 0f && !facingRight && !SA ||
            col.tag == "Tobidougu" && kyori > 0f && facingRight && !SA)
        {
            facingRight = !facingRight;
            Vector3 theScale = transform.localScale;
            // Negating the x scale mirrors the sprite and its child transforms, and the atari
            // flags below read this sign.
            theScale.x *= -1;
            transform.localScale = theScale;
        }
        
        
        
        
        // Only Ra 1 passes. This roll ignores which collider is staying, so any object in the
        // trigger can set off Homing.
        if (Ra < 2 && !SA)
        {
            Animator anim2 = this.GetComponent<Animator>();
            anim2.SetTrigger("Homing");
        }
        
        // Only Ra 5 passes, giving Mashingun the same 1 in 2999 odds.
        if (Ra > 4 && Ra < 6 && !SA)
        {
            Animator anim3 = this.GetComponent<Animator>();
            anim3.SetTrigger("Mashingun");
        }
        
        
        
        
        // atari2 and atari follow the sign of the x scale, and at exactly 0 both would be false.
        if (transform.localScale.x > 0f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetBool("atari2", true);
        }

        else
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetBool("atari2", false);
        }
        
        
        if (transform.localScale.x < 0f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetBool("atari", true);
        }

        else
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetBool("atari", false);
        }


        
        
        // Ra above 3 holds for 2996 of the 2999 values, so walking is skipped only on the rare
        // rolls that can trigger a special.
        if (col.tag == "Player" && Ra > 3)
        {
            // Force is added only while horizontal speed is below maxWalkSpeed and the Player is
            // more than 0.9 units away, which caps the walk near 3 units per second.
            if (this.GetComponent<Rigidbody2D>().velocity.x < this.maxWalkSpeed && kyori > 0.9 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
            }
        }
            
            
        if (col.tag == "Player" && Ra > 3)
        {        
            if (this.GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && kyori < -0.9 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
            }
        }
            
        // Attack fires only in a band just inside the walking distance, 0.8 to 0.9 units on either
        // side (for example kyori -0.85), and only on rolls above 500.
        if (col.tag == "Player" && Ra > 500 && jump && kyori > -0.9 && kyori < -0.8)
        {
            Animator anim3 = this.GetComponent<Animator>();
            anim3.SetTrigger("Attack");
        }
        
        if (col.tag == "Player" && Ra > 500 && jump && kyori < 0.9 && kyori > 0.8)
        {
            Animator anim3 = this.GetComponent<Animator>();
            anim3.SetTrigger("Attack");
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari"
            || collision.gameObject.tag == "ue"
            )
        {
            foreach (var point in collision.contacts)
            {
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
                //生成処理
            }
        }
        
        
        // Kick is triggered on first contact with the Player or a Mono object, but only while
        // grounded.
        if (collision.gameObject.tag == "Player" && jump || collision.gameObject.tag == "Mono" && jump)
        {
            Animator anim3 = this.GetComponent<Animator>();
            anim3.SetTrigger("Kick");
        }
        
        // Pushes away from the Player. For example, kyori 1.5 means the Player is to the right, so
        // a force of 500 is applied to the left.
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            float kyori = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
            if (kyori > 0 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
            }
            
            if (kyori < 0 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
            }
        }
        
        // Same push as above, using tobidouguzure. The outer check has no jump test, but each
        // inner branch does, so nothing moves while airborne.
        if (collision.gameObject.tag == "Tobidougu")
        {
            float kyori = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;

            if (kyori > 0 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);
            }
            
            if (kyori < 0 && jump)
            {
                this.GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);
            }
        }
    }
    
    void OnCollisionStay2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "Buki")
        {
            time2 = time2 + Time.deltaTime;
        }

        // This check runs on every stay call whatever the collider, but time2 only grows while
        // Buki is touching.
        if (time2 >= 0.6f)
        {
            Animator anim2 = this.GetComponent<Animator>();
            anim2.SetTrigger("Homing");
            time2 = 0;
        }
        

        if (collision.gameObject.tag == "Player")
        {
            time = time + Time.deltaTime;

            float kyori = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;

            // Once a full second of Player contact has built up, velocity is set to 4 along
            // transform.right, away from the Player, replacing the current motion.
            if (kyori > 0 && time >= 1f)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * -4f;
            }

            else if (kyori < 0 && time >= 1f)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * 4f;
            }

            if (time >= 1f)
            {
                time = 0f;
            }
        }

        // Ground or Mono contact sets jump and the Grounded bool again on every stay call.
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = true;
        }
        
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetBool("Grounded", true);
        }
        
    }
    
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = false;
        }
        
        // Grounded is cleared on leaving any collider, not only ground. It comes back on the next
        // ground or Mono stay call.
        Animator anim = this.GetComponent<Animator>();
        anim.SetBool("Grounded", false);
    }
}
