/*
 * Runs a boss variant that faces the player, walks in and attacks. It reacts to hits with a Damage
 * trigger unless SA, and long player contact pushes it away, all through Rigidbody2D forces and
 * Animator parameters. Start writes 10000 to the hpnow PlayerPrefs key. OnTriggerStay2D saves the
 * position that later x checks use. jump, true only during ground or Mono contact, gates walking,
 * attacks, Kick and knockback.
 */
using UnityEngine;

public class Boss1ugokiring : MonoBehaviour {
    /// <summary>
    /// Saved only in OnTriggerStay2D. The collision callbacks measure x from it, and it is the zero
    /// vector before the first trigger call.
    /// </summary>
    private Vector2 Position; //オブジェクトの位置
    public bool jump;
    public Rigidbody2D rocket;
    public float time;
    public float time2;
    public bool SA;
    public bool facingRight = true;
    public float walkForce = 50f;
    public float maxWalkSpeed = 3.0f;
    public float tyottozure = 500f;
    public float tobidouguzure = 200f;

    // Use this for initialization
    void Start () {
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", true);
        anim.Play("Boss1start");
        PlayerPrefs.SetFloat("hpnow", 10000f);
    }
	
    void OnTriggerStay2D(Collider2D col) // トリガーに触れている間
    {
        Position = transform.position;
        // x is the player's position minus the saved position, positive when the player is to the
        // right. A Player-tagged object must exist.
        float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
     

        // Int Random.Range excludes 1700, so kairi runs from 1 to 1699.
        int kairi = Random.Range(1, 1700);
        

        // Here facingRight ends true when the player is to the right. For example, x = 2 with
        // facingRight false flips it and negates localScale.x. SA blocks turning.
        if (col.tag == "Player" && x > 0 && !facingRight && !SA || col.tag == "Player" && x < 0 && facingRight && !SA)
        {
            facingRight = !facingRight;

            // 画像を反転させます。
            Vector3 theScale = transform.localScale;
            theScale.x *= -1;
            transform.localScale = theScale;
        }
        // kairi 1 or 2 passes, two chances in 1699 per call, for any collider in the trigger.
        if (kairi < 3)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
        }

        // atari2 and atari mirror the sign of localScale.x, and both are false only at zero scale.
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
        if (col.tag == "Player" && kairi > 3)
        {
            // Walks while grounded, more than 1 unit away and under maxWalkSpeed. The else branch
            // repeats the outer test, so it runs whenever the first walk test fails.
            if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && x > 1 && jump)
            {

                GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);

            }//左に当たった場合
            else if (col.tag == "Player" && kairi > 3)
            {
                if (GetComponent<Rigidbody2D>().velocity.x > -1.0f * maxWalkSpeed && x < -1 && jump)
                {

                    GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
                }
            }
        }
        // The 1.1 to 1.2 bands lie outside the 1-unit walk cutoff, so at x = 1.15 the boss can
        // push and attack on the same call. kairi above 3 passes 1696 of 1699 rolls.
        if (col.tag == "Player" && kairi > 3 && jump && (x > -1.2 && x < -1.1))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
        if (col.tag == "Player" && kairi > 3 && jump && (x < 1.2 && x > 1.1))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        //弾とぶっかったとき


        if ((collision.gameObject.tag == "Buki" && (!SA) || collision.gameObject.tag == "tyotto" && !SA || collision.gameObject.tag == "Tobidougu" && !SA
            || collision.gameObject.tag == "yoko" && !SA || collision.gameObject.tag == "yokohidari" && !SA || collision.gameObject.tag == "ue" && !SA))
        {
            // Any of the six weapon tags sets Damage unless SA. The rocket spawn below ignores SA.
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Damage");
        }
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
            // Only Buki contact adds time, but the 0.5 check runs on every stay callback and exit
            // never resets time2, so separate contacts add up.
            time2 += Time.deltaTime;
        }
        if (time2 >= 0.5)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
            time2 = 0;
        }
        //弾とぶっかったとき


        //攻撃を受けた時

        if (collision.gameObject.tag == "Player")
        {
            // time resets only in OnCollisionExit2D. After 1 s of contact, a force of tyottozure *
            // 0.4 (200 at defaults) pushes away from the player on every stay callback until the
            // player leaves.
            time += Time.deltaTime;
            float x = (GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x);
            if (x > 0 && time >= 1)
            {

                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure * 0.4f);


            }
            else if (x < 0 && time >= 1)
            { GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure * 0.4f); }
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
        //攻撃を受けた時

        if (collision.gameObject.tag == "Player")
        {
            // Restarts the one-second player-contact timer, so each new contact waits a full
            // second before the push.
            time = 0;
        }
    }
}
