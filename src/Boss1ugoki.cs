/*
 * Runs a boss that faces the player, walks in, attacks at close spacing and is pushed back by
 * hits, using Rigidbody2D forces and Animator parameters. OnTriggerStay2D saves the position that
 * every player-distance check uses. The collision callbacks spawn rocket at contact points and
 * keep jump true only during ground or Mono contact. jump gates walking, attacks, Kick and
 * knockback.
 */
using UnityEngine;

public class Boss1ugoki : MonoBehaviour {
    /// <summary>
    /// Saved only in OnTriggerStay2D, so the collision callbacks measure x from that saved point,
    /// which is the zero vector before the first trigger call.
    /// </summary>
    private Vector2 Position; //オブジェクトの位置
    public bool jump;
    public Rigidbody2D rocket;
    public float time;
    public float time2;
    public bool SA;
    public bool Kougeki;
    bool facingRight = true;
    public float walkForce = 50f;
    public float maxWalkSpeed = 3.0f;
    public float tyottozure = 500f;
    public float tobidouguzure = 200f;


    // Use this for initialization
    void Start () {
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", true);
        anim.Play("Boss1start");
    }
	
	// Update is called once per frame
	void Update () {
        // transform.right ignores the scale flip, so facingRight alone picks the sign, giving -6
        // when it is true. Setting velocity every frame overrides added forces while Kougeki
        // holds.
        if (!facingRight && Kougeki)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * 6f;
        }
        else if (Kougeki)
        { GetComponent<Rigidbody2D>().velocity = transform.right * -6f; }
    }
    void OnTriggerStay2D(Collider2D col) // トリガーに触れている間
    {
        Position = transform.position;
        // Positive x means the player is to the right. A Player-tagged object must exist, whatever
        // col is.
        float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
        

        // Int Random.Range excludes the upper bound, so kairi runs from 1 to 1699.
        int kairi = Random.Range(1, 1700);
      

        // Turns only when not SA. For example, x = -3 with facingRight false sets it true and
        // negates localScale.x.
        if (col.tag == "Player" && x < 0 && !facingRight && !SA || col.tag == "Player" && x > 0 && facingRight && !SA
            || col.tag == "Tobidougu" && x < 0 && !facingRight && !SA || col.tag == "Tobidougu" && x > 0 && facingRight && !SA)
        {
            facingRight = !facingRight;

            // 画像を反転させます。
            Vector3 theScale = transform.localScale;
            theScale.x *= -1;
            transform.localScale = theScale;
        }
        // Only kairi 1 passes, about one chance in 1699 per call, and the roll counts for any
        // collider in the trigger.
        if (kairi < 2)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
        }

        // atari2 and atari mirror the sign of localScale.x, so exactly one is true unless the x
        // scale is zero.
        if (transform.localScale.x > 0.0f)
        {
            Animator anim = GetComponent<Animator>();

            anim.SetBool("atari2", true);
        }
        else
        { Animator anim = GetComponent<Animator>(); anim.SetBool("atari2", false); }
        if (transform.localScale.x < 0.0f)
        {
            Animator anim = GetComponent<Animator>();

            anim.SetBool("atari", true);
        }
        else
        { Animator anim = GetComponent<Animator>(); anim.SetBool("atari", false); }
        // Walks only while grounded, more than 1.2 units away and under maxWalkSpeed: at x = 2 and
        // velocity.x = 1 it pushes right by walkForce. The else branch repeats the outer test, so
        // it always runs when the first walk test fails.
        if (col.tag == "Player" && kairi > 3)
        {
            if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && x > 1.2 && jump)
            {

                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
              
            }//左に当たった場合
            else if (col.tag == "Player" && kairi > 3)
            {
                if (GetComponent<Rigidbody2D>().velocity.x > -1.0f * maxWalkSpeed && x < -1.2 && jump)
                {

                        GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
                }
            }
        }
        // kairi above 500 holds for 1199 of 1699 rolls. The 1.1 to 1.2 bands sit just inside the
        // walk cutoff, so the boss attacks where it stops pushing.
        if (col.tag == "Player" && kairi > 500 && jump && (x > -1.2 && x < -1.1))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
        
        if (col.tag == "Player" && kairi > 500 && jump && (x < 1.2 && x > 1.1))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
    }
   

    void OnCollisionEnter2D(Collision2D collision)
    {
        //弾とぶっかったとき


        if ((collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu"
            || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari" || collision.gameObject.tag == "ue"))
        {
            foreach (var point in collision.contacts)
            {

                //弾のインスタンス化
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));

            }
        }

        //攻撃を受けた時
        if ((collision.gameObject.tag == "Player" && jump) || (collision.gameObject.tag == "Mono" && jump))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Kick");
        }
        // Pushes away from the player by tyottozure, to the left when x is positive. Nothing is
        // applied when x is exactly 0.
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
            if (x > 0 && jump)
            {

                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
                }
           
            else if (x < -0 && jump)
            {
                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
            }
        }
        if (collision.gameObject.tag == "Tobidougu")
        {
            float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
            if (x > 0 && jump)
            {

                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);
                }
           
            else if (x < -0 && jump)
            {
                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);
            }
        }
    }
    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki")
        {
            // Only Buki contact adds time, but the 0.6 check runs on every stay callback and exit
            // never resets time2, so separate contacts add up.
            time2 += Time.deltaTime;
        }
        if (time2 >= 0.6)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
            time2 = 0;
        }
        //弾とぶっかったとき


        //攻撃を受けた時

        if (collision.gameObject.tag == "Player")
        {
            // Each accumulated second sets velocity to 4 away from the player, then resets time.
            // Time also carries over between contacts.
            time += Time.deltaTime;
            float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
            if (x > 0 && time >= 1)
            {
                this.GetComponent<Rigidbody2D>().velocity = transform.right * -4f;
            }
            else if (x < 0 && time >= 1)
            { this.GetComponent<Rigidbody2D>().velocity = transform.right * 4f; }
            if (time >= 1)
            { time = 0; }
        }

        if ((collision.gameObject.tag == "ground") || (collision.gameObject.tag == "Mono"))
        {

            // Leaving any ground or Mono object clears jump, even if another is still touched,
            // until that object's next stay callback.
            jump = true;

        }

        if ((collision.gameObject.tag == "ground") || (collision.gameObject.tag == "Mono"))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", true);
        }
    }
    void OnCollisionExit2D(Collision2D collision)
    {

        if ((collision.gameObject.tag == "ground") || (collision.gameObject.tag == "Mono"))
        {

            jump = false;

        }

        if ((collision.gameObject.tag == "ground") || (collision.gameObject.tag == "Mono"))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", false);
        }
    }
}
