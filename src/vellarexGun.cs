/*
 * Fires the rocket prefab horizontally from this child on player input and sets the root
 * Animator's "Shoot" trigger. Awake caches the root's Animator and vellarexkihon and finds the
 * on-screen pad components, which Update reads every frame. Keyboard or gamepad shots aim by
 * facingRight; pad shots aim by whichever direction pad is set.
 */
using UnityEngine;

public class vellarexGun : MonoBehaviour {
    public Rigidbody2D rocket;

    private vellarexkihon playerCtrl;
    public float speed = 20f;
    public bool jump = true;
    private Animator anim;


    public BButton Bpad;
    
    public LeftButton Lpad;
    public RightButton Rpad;
    public bool SA;
    // Use this for initialization
    void Awake()
    {
      
        anim = transform.root.gameObject.GetComponent<Animator>();
        playerCtrl = transform.root.GetComponent<vellarexkihon>();


        Bpad = FindObjectOfType<BButton>();
        
        Lpad = FindObjectOfType<LeftButton>();
        Rpad = FindObjectOfType<RightButton>();

        

    }

    // Update is called once per frame
    void Update()
    {
        // && binds before ||: a Fire1 press fires when vellarexkihon's jump is false, and pressing
        // Fire2 or Fire3 while Fire1 is held fires regardless of jump. SA blocks all three.
        if (Input.GetButtonDown("Fire1") && !playerCtrl.jump && !SA || Input.GetButton("Fire1") && Input.GetButtonDown("Fire2") && !SA || Input.GetButton("Fire1") && Input.GetButtonDown("Fire3") && !SA)
        {
            anim.SetTrigger("Shoot");
            
            if (playerCtrl.facingRight)
            {
                Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                rocketInstance.velocity = new Vector2(speed, 0);
            }
            else if (!playerCtrl.facingRight)
            {
                // No rotation either way; only the sign of the velocity turns the shot.
                Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                rocketInstance.velocity = new Vector2(-speed, 0);
            }
        }
        if (Bpad.PunchButton &&!playerCtrl.jump && !SA || Bpad.PunchButton && Rpad.RButton && !SA || Bpad.PunchButton && Lpad.LButton && !SA)
        {
            anim.SetTrigger("Shoot");

            // Right wins when both pads are set. With neither set, "Shoot" plays but no projectile
            // spawns.
            if (Rpad.RButton)
            {
                Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                rocketInstance.velocity = new Vector2(speed, 0);
            }
            else if (Lpad.LButton)
            {
                Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                rocketInstance.velocity = new Vector2(-speed, 0);
            }
        }

    }
}
