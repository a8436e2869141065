/*
 * Steers an enemy relative to the "Player"-tagged object while colliders stay in its trigger. It
 * turns to face the player, kicks at close range, and pushes itself to hold a horizontal gap of
 * about 3.9 to 4 units. Ground contact sets jump and the "Grounded" parameter, hit collisions push
 * it back, and steady hit contact builds up time toward a "Down" trigger. shitappa4tama reads
 * facingRight to aim.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class sitappa4ugoki : MonoBehaviour
{

     /// <summary>
     /// Flipped only together with the sign of localScale.x, so the two stay in step.
     /// </summary>
     public bool facingRight = true;
     public float walkForce = 50;
     private Vector2 Position;
     public bool jump;
     public float maxWalkSpeed = 3;
     public float tyottozure = 400;
     public float tobidouguzure=200;
     public bool SA;
     public float time;


    void Start()
    {
        Animator anim = GetComponent<Animator>();
        anim.SetBool("Grounded", true);
        anim.Play("sitappa4start");
    }
        void OnTriggerStay2D(Collider2D col)
    {
        // OnCollisionEnter2D reuses this stored position, so its offsets date from the last
        // trigger step.
        Position = transform.position;
        float kyori2 = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
        // kyori2 is always the player's offset, even when col is a projectile. Example: the player
        // at x 2 and this object at x 5 give -3, so with facingRight false it flips.
        if (col.tag == "Player" && kyori2 < 0 && !facingRight && !SA || col.tag == "Player" && kyori2 > 0 && facingRight && !SA || col.tag == "Tobidougu" && kyori2 < 0 && !facingRight && !SA || col.tag == "Tobidougu" && kyori2 > 0 && facingRight && !SA || col.tag == "Buki" && kyori2 < 0 && !facingRight && !SA || col.tag == "Buki" && kyori2 > 0 && facingRight && !SA)
            {
                facingRight = !facingRight;
                Vector3 theScale = transform.localScale;
                theScale.x *= -1;
                transform.localScale = theScale;
            }
        // Kicks while the player is within 0.3 units on either side.
        if (col.tag == "Player" && kyori2 < 0.3 && kyori2 > -0.3)
            {
                Animator anim = GetComponent<Animator>();
                anim.SetTrigger("Kick");
             }
        
        if (col.tag == "Player")
        {
            // Closes in only when grounded and the player is more than 4 units away, adding force
            // until speed reaches maxWalkSpeed.
            if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && kyori2 > 4)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
            }
        }
        if (col.tag == "Player")
        {
            if (GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && kyori2 < -4)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
            }
        }
        
        if (col.tag == "Player")
        {
            // Backs away with no ground check while the player is nearer than 3.9 units. Between
            // 3.9 and 4 units no force is added.
            if (GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && 0 < kyori2 && kyori2 < 3.9)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
            }
        }
        if (col.tag == "Player")
        {
            if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0 > kyori2 && kyori2 > -3.9)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
            }
        }
        

    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "tyotto" && jump)
        {
            float kyori1 = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;

            if (kyori1 > 0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
            }
            // -0d equals 0, so this is a plain kyori1 < 0 test.
            if (kyori1 < -0d && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
            }
        }
        if (collision.gameObject.tag == "Tobidougu")
        {
            float kyori1 = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;

            if (kyori1 > 0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);
            }
            if (kyori1 < -0 && jump)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);
            }
        }



    }
  void OnCollisionStay2D(Collision2D collision)
  {

      if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
      {
          jump = true;
      }
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", true);
        }

        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire")
        {
            
                // time is never cleared on exit, so separate hits add up. If each step adds 0.02,
                // 40 steps of contact reach 0.8.
                time = time + Time.deltaTime;
                
            

            
                if (time >= 0.8f)
                {
                    Animator anim = GetComponent<Animator>();
                    anim.SetTrigger("Down");
                    time = 0;
                }
           
        }

    }


    void OnCollisionExit2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono")
        {
            jump = false;
        }
            // Grounded is cleared when any contact ends and is set again on the next step that
            // still touches ground or "Mono".
            Animator anim = GetComponent<Animator>();
            anim.SetBool("Grounded", false);

    }




}
