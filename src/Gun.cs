/*
 * Fires a projectile from this object's position in response to keyboard buttons or on-screen
 * pads, setting the root Animator's Shoot trigger. rocket goes right at speed and rocket2 goes
 * left at -speed. Awake must find kihon on the root and the three pad objects, since Update reads
 * them every frame.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
	public float speed = 20; 
	public Rigidbody2D rocket;
	public Rigidbody2D rocket2;
	private kihon playerCtrl;
	public bool jump;
	private Animator anim;         
	public bool SA;
	public BButton2 Bpad;
	public LeftButton Lpad;
	public RightButton Rpad;
	
	
	void Awake(){
		anim = transform.root.gameObject.GetComponent<Animator>();
		playerCtrl = transform.root.GetComponent<kihon> ();
		Bpad = FindObjectOfType<BButton2>();
		Lpad = FindObjectOfType<LeftButton>();
		Rpad = FindObjectOfType<RightButton>();
		
	}

	void Update(){
		if (Input.GetButtonDown ("Fire1") && !playerCtrl.jump && !SA || 
			Input.GetButton ("Fire1") && Input.GetButtonDown ("Fire2") && !SA || 
			Input.GetButton ("Fire1") && Input.GetButtonDown ("Fire3") && !SA) {
			anim.SetTrigger ("Shoot");
			// Keyboard shots take their direction from playerCtrl.facingRight.
			if (playerCtrl.facingRight) {
				Rigidbody2D newbullet = Instantiate (rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
				newbullet.velocity = new Vector2 (speed, 0);
			} else if (!playerCtrl.facingRight) {
				Rigidbody2D  newrocket = Instantiate (rocket2, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
				newrocket.velocity = new Vector2 (-speed, 0);
			}
		}

		// Fires on every frame that PunchButton2 is true. Direction comes from the pads, not from
		// facing: right wins if both are held. With neither held, Shoot still triggers but nothing
		// spawns.
		if (Bpad.PunchButton2 && !playerCtrl.jump && !SA  || 
			Bpad.PunchButton2 && Rpad.RButton && !SA  || 
			Bpad.PunchButton2 && Lpad.LButton  && !SA  ) {
						anim.SetTrigger ("Shoot");
						if (Rpad.RButton) {
								Rigidbody2D newbullet = Instantiate (rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
								newbullet.velocity = new Vector2 (speed, 0);
						} else if (Lpad.LButton) {
								Rigidbody2D newrocket = Instantiate (rocket2, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
								newrocket.velocity = new Vector2 (-speed, 0);
						}
				}
	}
}
