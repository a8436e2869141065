/*
 * Controls a ranged enemy: while colliders overlap its trigger it faces the object tagged Player,
 * walks toward it, and rolls random Homing, Mashingun and Attack triggers. OnCollisionEnter2D
 * spawns the rocket prefab at contact points with hit tags, kicks on grounded player or Mono
 * contact and pushes away from two tags. OnCollisionStay2D turns Buki contact time into Homing,
 * backs off the player every second and keeps jump and Grounded tied to ground or Mono contact.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class rusifaugoki : MonoBehaviour {
    private Vector2 Position;
    public bool jump;
    public Rigidbody2D rocket;
    public float time;
    public float time2;
    public bool SA;
    public bool facingRight = true;
    public float walkForce = 50f;
    public float maxWalkSpeed = 3f;
    public float tyottozure = 500f;
    public float tobidouguzure = 200f;

    // Use this for initialization
    void Start ()
    {
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", true);
    }
	
	// Update is called once per frame
	void Update () {
      
    }
    //ラスフォの行動パターン
    void OnTriggerStay2D(Collider2D col)
    {
        Position = transform.position;
        float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
        // Rolled once per call, and the call repeats for each overlapping collider; Range excludes
        // 3000, so values run 1 to 2999.
        int pattern = UnityEngine.Random.Range(1, 3000);
        //範囲内から外れると反対を向く
        if (col.tag == "Player" && area < 0 && !facingRight && !SA|| col.tag == "Player" && area > 0 && facingRight && !SA || col.tag == "Tobidougu" && area < 0 && !facingRight && !SA || col.tag == "Tobidougu" && area > 0 && facingRight && !SA)
        {
            facingRight = !facingRight;

            Vector3 theScale = transform.localScale;

            theScale.x *= -1;

            transform.localScale = theScale;
        }
        
        //  3000の間にいつかロケットを打つようにしています
        if (pattern < 2 && !SA)
        {
            // Homing needs pattern 1 and Mashingun below needs pattern 5, each about 1 in 2999;
            // neither tests col.tag, so any overlapping collider gives a roll.
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
        }
        if (pattern > 4 && pattern < 6 && !SA)
        {
            Animator anim = GetComponent<Animator>();         
            anim.SetTrigger("Mashingun");
        }
        //向きに応じてアニメーションを切り替える
        if (transform.localScale.x > 0)
        {
            // atari2 and atari mirror the sign of the x scale; at a scale of exactly 0 both are
            // false.
            Animator anim = GetComponent<Animator>();         
            anim.SetBool("atari2", true);
        }
        else
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("atari2", false);
        }
        if (transform.localScale.x < 0)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("atari", true);
        }
        else
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("atari", false);
        }
       //プレイヤーが離れていると近づく
      if (col.tag == "Player" &&pattern>3&&GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area > 0.9&& jump)
        {
            // A pattern of 1 to 3 skips walking for that call; force stops once velocity.x reaches
            // maxWalkSpeed and needs jump and a gap over 0.9.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
        else if (col.tag == "Player" && pattern > 3 &&  GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area < -0.9&& jump)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }
        //順番に攻撃する
        if (col.tag == "Player"&&pattern > 500 && jump&& area >-0.9 && area <-0.8)
        {
            // Fires when the player sits 0.8 to 0.9 units away on either side, just inside where
            // walking stops, with pattern above 500: about 2499 of 2999 rolls.
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
        if (col.tag == "Player" && pattern > 500 && jump && area < 0.9 && area > 0.8)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Attack");
        }
        

    }
    //ロケットが物体と触れた時出るプログラム
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki"|| collision.gameObject.tag == "tyotto"||collision.gameObject.tag == "Tobidougu"||collision.gameObject.tag=="yoko"||collision.gameObject.tag=="yokohidari"||collision.gameObject.tag=="ue")
        {
            foreach (var obj in collision.contacts)
            {
                // One rocket per contact point, so a collision reporting two points spawns two,
                // with no rotation.
                Instantiate(rocket, obj.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }
        }
        //プレイヤーか物に触れるとキックする
        if (collision.gameObject.tag == "Player"&& jump||collision.gameObject.tag == "Mono" && jump)
        {
            // && binds before ||, so each tag needs jump on its own.
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Kick");
        }
        //棒きれと当たると奥に跳ぶ
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            // Uses the Position cached by the last trigger stay; area exactly 0 gives no push.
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
        //とびつく棒と当たると奥に跳ぶ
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
    void OnCollisionStay2D(Collision2D collision)
    {
        //武器に触れ続けるとホーミングを打つ
        if (collision.gameObject.tag == "Buki")
        {
            time2 = time2 + Time.deltaTime;
        }
        // Checked outside the Buki test, but time2 only grows during Buki contact and is kept
        // between touches, so 0.6 s of total contact fires one Homing.
        if (time2 >= 0.6f)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Homing");
            time2 = 0;
        }
        //攻撃前に少し後退する
        if (collision.gameObject.tag == "Player")
        {
            time = time + Time.deltaTime;
            float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
            // Every full second of player contact sets speed 4 away from the player, then time
            // restarts; area exactly 0 still resets time without moving.
            if (area > 0 && time >= 1)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * -4f;
            }
            else if(area < 0 && time >= 1)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * 4f;
            }
            if (time >= 1)
            {
                time = 0;
            }
        }
        //地面に立っていることを確認
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            // jump gates walking, attacks, kicks and the tyotto push, so it must track ground or
            // Mono contact.
            jump = true;
        }
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", true);
        }
    }
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = false;
        }
        // Cleared on leaving any collider; the next ground stay sets it back.
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", false);
    }
}
