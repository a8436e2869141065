/*
 * Drives a kicking enemy along x around the object tagged Player, plus its ground state and hit
 * reactions through Animator parameters. OnTriggerStay2D flips the sprite and tends to hold the
 * body 3.7 to 4 units from the player. The collision callbacks push it off hit tags, raise Kick,
 * Down and kawarimi from contact timers, and keep jump and Grounded in step with ground or Mono
 * contact. Update applies the Uragawa and Kougeki velocities and rolls a rare kougeki trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class mihougoki : MonoBehaviour {
    private Vector2 Position;
    public bool jump;
    public bool SA;
    public bool Uragawa;
    public float time;
    public bool mukou;
    public float time2;
    public float time3;
    public bool Kougeki;
    public bool facingRight = true;
    public float walkForce = 50f;
    public float maxWalkSpeed = 3f;
    public float tyottozure = 400f;
    public float tobidouguzure = 200f;

    // Use this for initialization
    void Start()
    {
        Animator anim = GetComponent<Animator>();
        // Grounded starts true, before any OnCollisionStay2D with ground has run.
        anim.SetBool("Grounded", true);
    }

    // 裏返るスピード
    void Update()
    {
        // time3 grows by each frame's delta, so the random attack below can first fire once 15
        // seconds have accumulated.
        time3 = time3 + Time.deltaTime;
        if (Uragawa == true && facingRight == false)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * 5f;
        }else if (Uragawa == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -5f;
        }
        // Same sign rule as Uragawa; when both are on, this later assignment writes the same value
        // again.
        if (facingRight == false && Kougeki == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * 5f;
        }
        else if (Kougeki == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -5f;
        }
        // Range excludes 200, so only pattern 1 of 1 to 199 passes: about one frame in 199 after
        // the 15 s wait, and never while SA.
        int pattern = UnityEngine.Random.Range(1, 200);
        if (pattern<2&&SA==false&&time3>15f)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("kougeki");
        }

    }
    void OnTriggerStay2D(Collider2D col)
    {
        Position = transform.position;
        float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
        //範囲外に行くと向いている方向を変える
        if (col.tag == "Player" && area < 0 && !facingRight && !SA || col.tag == "Player" && area > 0 && facingRight && !SA || col.tag == "Tobidougu" && area < 0 && !facingRight && !SA || col.tag == "Tobidougu" && area > 0 && facingRight && !SA || col.tag == "Buki" && area < 0 && !facingRight && !SA || col.tag == "Buki" && area > 0 && facingRight && !SA) 
        {
            facingRight = !facingRight;

            Vector3 theScale = transform.localScale;

            theScale.x *= -1;

            transform.localScale = theScale;
        }
        //ちょっと離れるとプレイヤーに近づく
        if (col.tag == "Player" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump&&area > 4f && !SA)
        {
            // Approach needs jump and a gap over 4, while the retreat below starts under 3.7
            // without jump; area 3.8 gets no walk force.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
        else if (col.tag == "Player"&&GetComponent<Rigidbody2D>().velocity.x > -1*maxWalkSpeed  && jump &&area < -4f && !SA)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }
        //物に当たったらその方向から離れる
        if (col.tag == "Buki")
        {
            // Pushes away from the player's side, not the hit object's, at the plain walkForce of
            // 50.
            if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && area < 0 && !SA)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce * 1f);
            }
            else if (col.tag == "Buki" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && area > 0 && !SA)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce * 1f);
            }
        }
            //プレイヤーに近すぎると距離を離す
            if (col.tag == "Player" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && 0 < area && area < 3.7f && !SA)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
            }
            if (col.tag == "Player" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0 > area && area > -3.7f && !SA)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
            }
        
    }
    
    //奥は棒きれに当たると奥に跳ぶ
    void OnCollisionEnter2D(Collision2D collision)
    {
        
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            // Uses the Position cached by the last trigger stay, and area exactly 0 gives no push.
            float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
            if (area > 0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
            }
            if (area < -0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
            }
        }
        if (collision.gameObject.tag == "Tobidougu")
        {
            float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
            if (area > 0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);
            }
            if (area < -0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);
            }
        }
    }

    // 議員がプレイヤー・桂馬と当たると
    void OnCollisionStay2D(Collision2D collision)
    {
        //プレイヤーに当たるとキックで攻撃する
        if (collision.gameObject.tag == "Player")
        {
            // time2 only grows during player contact and is not cleared when contact ends, so
            // separate touches add up toward the 1.5 s kick.
            time2 = time2 + Time.deltaTime;
            if (time2 > 1.5)
            {
                Animator anim = GetComponent<Animator>();
                anim.SetTrigger("Kick");
                time2 = 0;
            }
         }
        //地面に立っていることを確認
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            // Set on every stay step, so after an exit from one of two ground colliders clears it,
            // the next step with the other restores it.
            jump = true;
        }
        
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", true);
        }

        //物に当たっているなら
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire")
        {
            //時間を計測
            time = time + Time.deltaTime;
            //時間が一定ならダウンする
            if (time >= 0.9f&&time<1.1f)
            {
                // Physics callbacks see the fixed step as Time.deltaTime, so at 0.02 s steps the
                // 0.9 to 1.1 window re-sets Down about ten times; kawarimi follows at 1.5 s, then
                // time restarts.
                Animator anim = GetComponent<Animator>();
                anim.SetTrigger("Down");
            }
            //さらに時間が経つと替え玉を出す
            if (time >= 1.5f)
            {
                Animator anim = GetComponent<Animator>();
                anim.SetTrigger("kawarimi");
                time = 0;
            }
        }
    }
    //地面から離れると着地判定が消える
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = false;
        }
        // Grounded clears on leaving any collider, the player included; a later stay on ground or
        // Mono sets it again.
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", false);
    }
}
