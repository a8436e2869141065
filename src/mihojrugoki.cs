/*
 * Steers an enemy body along x relative to the object tagged Player while colliders overlap its
 * trigger, and plays spin animations. OnTriggerStay2D caches the body's position and uses the
 * signed gap area (player x minus own x) to flip the sprite, approach, back off, dodge and tackle.
 * OnCollisionEnter2D reuses that cached position to push away from two hit tags. SA blocks most
 * moves, and Update turns Kougeki and Kougekimae into fixed velocities each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
public class mihojrugoki : MonoBehaviour
{
    private Vector2 Position;
    public bool jump;
    public bool SA;
    public float time;
    public bool mukou;
    public bool Kougeki;
    public bool Kougekimae;
    /// <summary>
    /// The flip below sets this false when the player is to the right; false gets the +8 Kougeki
    /// velocity in Update, while Kougekimae uses the opposite signs.
    /// </summary>
    public bool facingRight = true;
    public float walkForce = 50f;
    public float maxWalkSpeed = 3f;
    public float tyottozure = 400f;
    public float tobidouguzure=200f;

    //議員の回転に関するプログラム
    void Update()
    {
        // transform.right follows rotation, not localScale, so the flip leaves it unchanged and
        // the sign picks the direction; with both attack flags on, the Kougekimae assignment runs
        // last and wins.
        if (!facingRight &&Kougeki== true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * 8f;
        }
        else if (Kougeki == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -8f;
        }
        if (!facingRight && Kougekimae == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * -3f;
        }
        else if (Kougekimae == true)
        {
            GetComponent<Rigidbody2D>().velocity = transform.right * 3f;
        }
        // The int Range excludes its max, so pattern is 1 to 99 and only 1 passes: about one frame
        // in 99.
        int pattern = UnityEngine.Random.Range(1, 100);
        if (pattern < 2)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("mihojekaitenmae");
        }

        }
        void OnTriggerStay2D(Collider2D col)
        {
        // Also read by OnCollisionEnter2D, which sees zero until the first trigger stay; area > 0
        // means the player is to the right.
        Position = transform.position;
        float area = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
        //あたり判定の外にプレイヤーが行くと、向いている方向を変える
        if (col.tag == "Player" && area < 0 && !facingRight&& !SA|| col.tag == "Player" && area> 0 && facingRight && !SA || col.tag == "Tobidougu" && area < 0 && !facingRight && !SA||col.tag=="Tobidougu"&& area > 0 && facingRight && !SA || col.tag == "Buki" && area < 0 && !facingRight && !SA || col.tag == "Buki" && area > 0 && facingRight && !SA)
        {
            // Runs only when facing matches the player's side, so it flips once per crossing:
            // facingRight true with area 2 becomes false, and the test then fails while area stays
            // positive.
            facingRight = !facingRight;

            Vector3 theScale = transform.localScale;

            theScale.x *= -1;

            transform.localScale = theScale;
        }
        //プレイヤーの方に近づく
        if (col.tag == "Player"&&GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area > 1.5f && !SA)
        {
            // Force is added only while under maxWalkSpeed in that direction; with the 0.6 retreat
            // limit below, area 1.0 gets no walk force at all.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
        else if (col.tag == "Player" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area < -1.5f && !SA)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }
        //物に当たると後ろに跳ぶ
        if (col.tag == "Buki"&& GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area < 0 && !SA || col.tag == "yoko" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area < 0 && !SA || col.tag == "yokohidari" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area < 0 && !SA || col.tag == "tyotto" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && area < 0 && !SA)
        {
            // The side is taken from the player, not the hit object; defaults give 100 rightward
            // here and 150 leftward in the else branch.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce*2f);
        }else if (col.tag == "Buki" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area > 0 && !SA || col.tag == "yoko" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area > 0 && !SA || col.tag == "yokohidari" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area > 0 && !SA || col.tag == "tyotto" && GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && area > 0 && !SA)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce*3f);
        }
        //プレイヤーに近すぎると距離を離す
        if (col.tag == "Player"&&GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed  && 0F < area && area < 0.6f && !SA)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
        }
        if (col.tag == "Player" && GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0F > area && area > -0.6f && !SA)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }
            //プレイヤーが近いなら体当たりする
            if (col.tag == "Player" && area > 0 && Kougeki)
            {
                // Sets velocity outright, replacing the value Update wrote, while Kougeki is on
                // and the player overlaps.
                GetComponent<Rigidbody2D>().velocity = transform.right * 3f;
            }
        else if (col.tag == "Player" && area < 0 && Kougeki)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * -3f;
            }
    }



           void OnCollisionEnter2D(Collision2D collision)
            {

        //tyotto (小）とぶつかると奥に跳ぶ
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            // Area exactly 0 pushes neither way; both pushes send the body away from the player.
            float area = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
            if (area > 0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
            }
            if (area < -0 && jump)
            {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
            }
         }
        //Tobidouguとぶつかると奥に跳ぶ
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
        //プレイヤーに触れると回転して飛ばす
        if (collision.gameObject.tag == "Player")
        {
            var kaiten = GetComponent<Animator>();
            kaiten.Play("mihojekaiten");
        }
    }
}
