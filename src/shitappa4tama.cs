/*
 * Each frame rolls a random number and, on a low roll, fires the rocket prefab horizontally from
 * this child's position, sets the root Animator's "Shoot" trigger and plays this object's
 * AudioSource. While no "Mono"-tagged object exists it fires the way the root's sitappa4ugoki
 * faces. While one exists it also compares the x offsets of the "Player" and "Mono" objects before
 * choosing a side. SA set to true stops every shot.
 */
using UnityEngine;

/// <summary>
/// Enemy gun on a child object. It reads facing from the sitappa4ugoki on the root, whose
/// facingRight is true while it faces left (the enemies' rule).
/// </summary>
public class shitappa4tama : MonoBehaviour
{


    public Rigidbody2D rocket;

    private sitappa4ugoki sitappa4Ctrl;
    public float speed = 20f;
    public bool Enemy= true;
    private Vector2 Position;
    public bool jump;
    private Animator anim;
    private Transform Playerichi;
    private Transform Enemyichi;
    public bool SA;
    // Use this for initialization
    void Start()
    {
        
       
  
        
            // Start caches the root's Animator and sitappa4ugoki once, so this object must sit
            // under a root that carries both.
            anim = transform.root.gameObject.GetComponent<Animator>();
            sitappa4Ctrl = transform.root.GetComponent<sitappa4ugoki>();
    

    }

    // Update is called once per frame
    void Update()
    {
        // Enemy is true whenever any "Mono"-tagged object is found this frame; a null result
        // counts as false.
        if(GameObject.FindGameObjectWithTag("Mono"))
        {
            Enemy = true;
        }else
        {
            Enemy = false;
        }
        
        
            // Range with int bounds excludes the upper bound, so azuke is 1 to 79. azuke < 3
            // therefore gives 2 chances in 79, about 1.5 shots a second at 60 frames per second.
            int azuke = UnityEngine.Random.Range(1, 80);//乱数生成
            
            if (azuke < 3 && Enemy == false && !SA)
            {
               
                if (!sitappa4Ctrl.facingRight)
                {
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(speed, 0);

                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }
                else if (sitappa4Ctrl.facingRight)
                {
                    // Turned 180 degrees about z so the projectile points along its negative
                    // velocity.
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 180f))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(-speed, 0);


                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }


            }
            else if (azuke < 3 && SA == false)
            {
               Position = transform.position;//座標取得

                // Positive offsets mean the target is to the right. The "Mono" object exists here,
                // because this branch is only reached when the first branch failed with Enemy
                // true.
                float kyori = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
                float kyori1 = GameObject.FindGameObjectWithTag("Mono").transform.position.x - Position.x;

                // Example: the player 2 units right and "Mono" 5 units right give kyori 2 < kyori1
                // 5 with kyori1 > 0, so a shot goes right.
                if (!sitappa4Ctrl.facingRight && kyori<kyori1 && kyori1>0 )
                {
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(speed, 0);

                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }
                else if (sitappa4Ctrl.facingRight && kyori < kyori1 && kyori1>0)
                {
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 180f))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(-speed, 0);


                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }
                else if (!sitappa4Ctrl.facingRight && kyori>kyori1)
                {
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(speed, 0);

                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }
                else if (sitappa4Ctrl.facingRight && kyori < kyori1)
                {
                    // Reached only when kyori1 is at or below 0, since the earlier facing-left
                    // branch takes kyori1 > 0. When kyori equals kyori1, or facingRight is true
                    // with kyori > kyori1, nothing fires.
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 180f))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(-speed, 0);


                    anim.SetTrigger("Shoot");
                    GetComponent<AudioSource>().Play();
                }


            }


        }
    }
