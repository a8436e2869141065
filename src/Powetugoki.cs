/*
 * Drives the boss's movement and attack choice. Each frame Update rolls a random attack into
 * Animator bools and triggers zigen about every 50 s while the boss lives. It also sets a dash
 * velocity while Kougeki or Kougekimae is set; those flags, SA and mukou are public and never
 * changed here. The trigger handler turns the boss toward the player and keeps it between about
 * 1.8 and 2.3 units away. The collision handlers track grounding, nudge the boss on hits while
 * jump is true, and count contact time toward a Down or a push-off, reading hp and Bougyo from the
 * Powetdamage found in Update.
 */
using UnityEngine;

public class Powetugoki : MonoBehaviour
{
    public bool facingRight = true;
    public float walkForce = 200f;
    public float maxWalkSpeed = 1.5f;
    public float tyottozure = 400f;
    public float tobidouguzure = 200f;
    public float kougekiidou = 8;
    public float time;
    public float time2;
    public float time3;
    private Vector2 Position;
    public bool jump;
    private Powetdamage PowetCtrl;

    public bool mukou;
    public bool SA;
    public bool Uragawa;
    public bool Kougeki;
    public bool Kougekimae;

    // Use this for initialization
    void Start()
    {
        // Grounded starts true and stays so until OnCollisionExit2D clears it.
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", true);
        anim.Play("Powetstart");

    }


    // Update is called once per frame
    void Update()
    {

        //攻撃パターン
        int rand = Random.Range(1, 30);
        //パンチ
        if (rand < 13)
        {

            // Random.Range with ints excludes 30, so rand runs from 1 to 29. Values 1 to 12 pick
            // panch (12 of 29), 13 to 23 pick tukami (11) and 24 to 29 pick renda (6), so exactly
            // one bool ends true each frame.
            Animator anim = GetComponent<Animator>();

            anim.SetBool("panch", true);
            anim.SetBool("tukami", false);
            anim.SetBool("renda", false);
        }

        //つかみ
        if (rand < 24 && rand > 12)
        {

            Animator anim = GetComponent<Animator>();

            anim.SetBool("panch", false);
            anim.SetBool("tukami", true);
            anim.SetBool("renda", false);

        }

        //連打
        if (rand < 31 && rand > 23)
        {

            Animator anim = GetComponent<Animator>();

            anim.SetBool("panch", false);
            anim.SetBool("tukami", false);
            anim.SetBool("renda", true);
        }

        //時々踏みつけ
        time2 += Time.deltaTime;
        // PowetCtrl is assigned further down in this method; time2 passes 50 only long after the
        // first frame, so it is set by then.
        if (time2 > 50f && PowetCtrl.hp > 0)
        {

            // time2 restarts only when zigen fires, so while hp is 0 it keeps growing.
            Animator anim = GetComponent<Animator>();

            anim.SetTrigger("zigen");

           
                time2 = 0f;
            

        }



        PowetCtrl = FindObjectOfType<Powetdamage>();


        //突っ込み攻撃
        if (!facingRight && Kougeki)
        {
            // Kougeki moves along -transform.right when facingRight is true and +transform.right
            // when it is false, and Kougekimae uses the opposite signs. If both are set,
            // Kougekimae's velocity wins because it is assigned later.
            GetComponent<Rigidbody2D>().velocity = transform.right * kougekiidou;
        }
        else if (Kougeki)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -kougekiidou;
        }



        //突っ込んで前に

        if (!facingRight && Kougekimae)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -kougekiidou;
        }
        else if (Kougekimae)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * kougekiidou;
        }







    }

    void OnTriggerStay2D(Collider2D col)
    {



        // OnCollisionEnter2D reuses this cached position, so its distances come from the last
        // trigger stay or player contact.
        Position = transform.position;


        float targetx = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;



        // This uses the same turn rule as Boss1aidle: flip when the player's side agrees with
        // facingRight. Nothing turns while SA is set.
        if (col.tag == "Player" && targetx < 0f && !facingRight && !SA
            || (col.tag == "Player" && targetx > 0f && facingRight&& !SA)
        || (col.tag == "Tobidougu" && targetx < 0f && !facingRight&& !SA)
                || (col.tag == "Tobidougu" && targetx > 0f && facingRight&& !SA)
                || (col.tag == "Buki" && targetx < 0f && !facingRight&& !SA)
                || (col.tag == "Buki" && targetx > 0f && facingRight&& !SA))
        {
            facingRight = !facingRight;

            // 現在のローカルスケールを取得
            Vector3 scale = transform.localScale;
            // X軸のスケール値を反転
            scale.x *= -1;
            // ゲームオブジェクトにスケールを設定
            transform.localScale = scale;
        }




        // Playerを追いかける(マップがでかい時正面を向きながら走ってしまう)



        if (col.tag == "Player"
            && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed &&targetx > 2.3f && !mukou)
        {
            //前に進む

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
        else if (col.tag == "Player"
            && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && targetx < -2.3f && !mukou)
        {
            //前に進む

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }



        //一定の距離まで近づいたら下がる



        if (col.tag == "Player"
            && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && 0f < targetx && targetx < 1.8f && !SA)
        {
            // With the player 1.0 to the right (targetx 1.0), the boss is pushed back with -200
            // while its x speed is above -1.5. From 1.8 to 2.3 nothing pulls or pushes, and beyond
            // 2.3 the chase branch above walks it forward.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }


        if (col.tag == "Player"
            && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0f > targetx && targetx > -1.8f && !SA)
        {
            // This is the mirror case for a player less than 1.8 to the left. These back-off
            // forces ignore mukou, while the chase above ignores SA.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
    }




    void OnCollisionEnter2D(Collision2D collision)
    {


        // The nudge away from the player applies only while jump is true, which needs contact with
        // ground or Mono.
        if (collision.gameObject.tag == "tyotto" && jump)
        {


            float targetx = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;




            if (targetx >0  && jump)
            {
                
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);

            }
            if (targetx < -0 && jump)
            {
                
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);

            }
        }

        //投擲ダメージ
        if (collision.gameObject.tag == "Tobidougu")
        {
            // Projectiles push the same way as tyotto, but with tobidouguzure, which is 200
            // against 400 by default.
            float targetx = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;




            if (targetx > 0 && jump)
            {

                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);

            }
            if (targetx < -0 && jump)
            {

                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);

            }
        }


    }



    void OnCollisionStay2D(Collision2D collision)
    {




        //バク宙する条件
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            // jump is cleared in OnCollisionExit2D when the boss leaves ground or Mono.
            jump = true;
        }

        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {


            Animator anim = GetComponent<Animator>();

            anim.SetBool("Grounded", true);

        }

        //武器
        if (collision.gameObject.tag == "Buki" && !PowetCtrl.Bougyo || collision.gameObject.tag == "tyotto"&&!PowetCtrl.Bougyo
            || collision.gameObject.tag == "shibire"&& !PowetCtrl.Bougyo)
        {
            
            // time sums contact with these tags while not guarding, across separate contacts; at
            // 3.5 s in total the boss goes Down and the count restarts.
            time += Time.deltaTime;


        

          
            if (time >= 3.5f && PowetCtrl.hp > 0)
            {


                Animator anim = GetComponent<Animator>();


                anim.SetTrigger("Down");
                time = 0;
            }



        }



        if (collision.gameObject.tag == "Player" )
        {

            Position = transform.position;
            // time3 is not reset when contact ends, so short touches add up toward the 1.2 s push.
            time3 += Time.deltaTime;


            float targetx = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;




            // Touching the player for 1.2 s makes the boss push away at speed 4; either push
            // resets time3.
            if (targetx > 0&& time3 >= 1.2f && !SA)
            {

                GetComponent<Rigidbody2D>().velocity = transform.right * -4;
                time3 = 0;

            }
            else if (targetx < 0 && time3 >= 1.2f && !SA)
            {


                GetComponent<Rigidbody2D>().velocity = transform.right * 4;
                if (time3 > 1.1)
                {
                    time3 = 0;
                }
            }
        }

        

    }


    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = false;
        }
        // Grounded clears on leaving any collider, not only ground, and the next stay against
        // ground or Mono sets it again.
        Animator anim = GetComponent<Animator>();

        anim.SetBool("Grounded", false);
    }

}
