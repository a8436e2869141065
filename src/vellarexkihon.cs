/*
 * Drives a player character from keyboard buttons and on-screen pad components. Update reads both
 * inputs each frame and turns them into Animator bools, triggers and direct state plays for punch,
 * kick, jump, guard and the charge moves, adding only the jump force itself; FixedUpdate handles
 * facing and walking force. Collision callbacks keep the shared jump flag, Grounded bool and
 * charge counters in step with ground contact, spawn hit or guard effects at contact points, and
 * push the body away from tyotto and Tobidougu objects. FixedUpdate reads the Lpad and Rpad
 * references that Update fetches.
 */
using UnityEngine;
using System;

public class vellarexkihon : MonoBehaviour {
	/// <summary>
	/// Added each physics step while walking, but only while x speed is under maxWalkSpeed.
	/// </summary>
	public float walkForce = 30f; 
	public float maxWalkSpeed = 3f; 
	public float flyForce; 
	public float maxFlySpeed = 5f; 
	public float jumpPower = 300f; 
	public float jumpDown = -100f; 
	
	/// <summary>
	/// Position snapshot from FixedUpdate, compared in OnCollisionStay2D to tell which side a hit
	/// came from.
	/// </summary>
	private Vector2 Position;
	public bool facingRight = true; 
	
	public float dash = 100;
	
	/// <summary>
	/// Grounded flag: set while touching ground, Mono, Enemy or Boss, cleared when such contact
	/// ends; gates punches, standing kick and jump.
	/// </summary>
	public bool jump = true;
	
	/// <summary>
	/// Copies the guard input each Update; decides which hit tags cause damage and which effect
	/// prefab spawns.
	/// </summary>
	public bool Bougyo;
	
	public float tyottozure = 500f;
	public float tobidouguzure = 200f;
	
	/// <summary>
	/// Spawned at each contact point when a hit gets through or lands during SA; rocket2 is spawned
	/// when guarding without SA.
	/// </summary>
	public Rigidbody2D rocket;
	public Rigidbody2D rocket2;
	
	/// <summary>
	/// Seconds spent touching unguarded Buki, tyotto or shibire objects; kept between contacts and
	/// reset after each Down trigger.
	/// </summary>
	public float time;
	/// <summary>
	/// When true, blocks the Damage animation, punch hold, air kick and knockback.
	/// </summary>
	public bool SA;
	
	public bool Fire1;
	
	/// <summary>
	/// Each handan flag is set true at the top of Update and cleared when its action fires that
	/// frame.
	/// </summary>
	public bool Jumphandan = true;
	public bool Punchhandan = true;
	public bool Kickhandan = true;
	public bool Lefthandan = true;
	public bool Righthandan = true;
	public bool Underhandan = true;
	public bool tyouhitu = true;
	public bool kichkinshi;
	/// <summary>
	/// Re-fetched by FindObjectOfType every Update.
	/// </summary>
	public jumpButton Jumppad;
	public BButton Bpad;
	public Abutton Apad;
	public LeftButton Lpad;
	public RightButton Rpad;
	public UnderButton Unpad;
	/// <summary>
	/// Seconds since the last standing kick; another needs at least 1.1.
	/// </summary>
	public float time2;
	/// <summary>
	/// Guard hold time in seconds; after the guard special it is set to 1200, which release no
	/// longer resets, so tyouhitu stays false.
	/// </summary>
	public float time3;
	/// <summary>
	/// Right charge marker: 1200 while right is held in the air, 1600 after releasing it in the
	/// air, 0 on landing or after zanneiken. time5 does the same for left.
	/// </summary>
	public float time4;
	public float time5;
	/// <summary>
	/// Armed when zanneiken plays; the next Jump or A press sets the animator bool and disarms it,
	/// and landing disarms it too.
	/// </summary>
	public bool zaneiken;
	
	
	void Start () {
		Animator anim = GetComponent<Animator> ();
		anim.Play ("vellarexstart");
		System.GC.Collect ();
	}
	void Update () {	
		
		// Lookups and handan resets come first so later branches can clear the flags this frame.
		Jumppad = FindObjectOfType<jumpButton>();
		Jumphandan = true;
		Bpad = FindObjectOfType<BButton>();
		Punchhandan = true;
		Apad = FindObjectOfType<Abutton>();
		Kickhandan = true;
		Lpad = FindObjectOfType<LeftButton>();
		Rpad = FindObjectOfType<RightButton>();
		Unpad = FindObjectOfType<UnderButton> ();
		//zanneiken
		if (time4 > 1500f && Input.GetButton("Fire2") || time4 > 1500f && Rpad.RButton || time5 > 1500f && Input.GetButton("Fire3") || time5 > 1500f && Lpad.LButton) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("playerzanneiken migi");
			zaneiken = true;
			time4 = 0f;
			time5 = 0f;
		}
		// The zaneiken bool is true for one frame only; the else branch clears it every other
		// frame.
		if(zaneiken && Input.GetButtonDown("Jump") || zaneiken && Apad.KickButton){
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("zaneiken",true);
			zaneiken = false;
		}else{
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("zaneiken",false);
		}
			//bougyo
			
		if (Input.GetButton("Fire3") && Input.GetButton("Fire2") || Unpad.UnButton) {
			time3 = time3 + Time.deltaTime;
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("Bougyo",true);
			Bougyo = true;
		}else{
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("Bougyo",false);
			Bougyo = false;
			if(time3 < 1000f){
				time3 = 0f;
			}
		}
		// Example: time3 2.5 gives true; 1.9 or 1200 gives false.
		if(time3 <= 2.0f || time3 >1000f){
			tyouhitu = false;
		}else if(time3 > 2.0f){
			tyouhitu = true;
		}
		if(tyouhitu && Bpad.PunchButton && Unpad.UnButton || tyouhitu && Input.GetButtonDown("Fire1")){
			Animator anim = GetComponent<Animator>();
			anim.Play("taniguchtyouhitu2");
			// Sets the post-special marker so the special cannot repeat.
			time3 = 1200f;
		}
		
		// The keyboard route also needs no direction pad pressed; SA blocks both routes.
		if (Input.GetButton ("Fire1") && jump && !Rpad.RButton && !Lpad.LButton && !SA|| Bpad.PunchButton && jump && !SA) {
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Panch",true);
			Punchhandan = false;
			
		}else{
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Panch",false);
		}
		
		if (Input.GetButtonDown ("Fire1") && jump || Bpad.PunchButton && jump) {
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Panch2");
			Punchhandan = false;
			
		}
		
		// An airborne pad punch only clears Punchhandan, without animation.
		if(Bpad.PunchButton && !jump){
			Punchhandan = false;
		}
		
		if(Input.GetButton("Fire2") || Rpad.RButton){
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou",true);
			// Air-only markers feed the zanneiken check above; on the ground time4 is left as is.
			if(!jump){
				time4 = 1200f;
			}
		}else{
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou",false);
			if(!jump && time4 > 1000f){
				time4 = 1600f;
			}
		}
		if(Input.GetButton("Fire3") || Lpad.LButton){
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou2",true);
			if(!jump){
				time5 = 1200f;
			}
		}else{
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou2",false);
			if(!jump && time5 > 1000f){
				time5 = 1600f;
			}
		}
		// The pad route has no grounded check, so the A pad sets Hatsudou3 on the ground too.
		if(Input.GetButtonDown("Jump") && !jump|| Apad.KickButton){
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou3",true);
			Kickhandan = false;
			
		}else{
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Hatsudou3",false);
		}
		
		time2 = time2 + Time.deltaTime;
		// Standing kick needs a Jump press with Fire1 held, or the A pad, grounded, with a 1.1 s
		// cooldown; the else-if keeps one press from both kicking and jumping.
		if((Input.GetButtonDown("Jump") && Input.GetButton("Fire1") && jump && time2 >= 1.1f && !kichkinshi || Apad.KickButton && jump && time2 >= 1.1f && !kichkinshi))
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("playerkick ");
			time2 = 0;
			Kickhandan = false;
			
		}else if (Input.GetButtonDown ("Jump") && jump || Jumppad.JumpButton && jump) {
			GetComponent<Rigidbody2D>().AddForce (Vector2.up * jumpPower);
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Jump");
			anim.Play ("playerjump 0 1 0");
			Jumphandan = false;
			
		}
		
		// A keyboard press while zaneiken is armed is left to the zanneiken follow-up; the pad
		// route skips that check.
		if(Input.GetButtonDown("Jump") && !jump && !SA && !zaneiken|| Apad.KickButton && !jump && !SA){
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Jumpkick",true);
			Kickhandan = false;
			
		}else{
			Animator anim = GetComponent<Animator>();
			anim.SetBool("Jumpkick",false);
		}
		
	}
	
	void FixedUpdate () {
		Position = transform.position;
		float horizontal = Input.GetAxis ("Horizontal");
		
		// Flips only when the axis sign disagrees with facingRight, keeping scale magnitude 0.8.
		if ((horizontal > 0 && !facingRight) || (horizontal < 0 && facingRight)) {
			facingRight = (horizontal > 0);
			transform.localScale = new Vector3 ((facingRight) ? 0.8f : -0.8f, 0.8f, 0.8f);
		}
		// Pad presses set the scale directly without updating facingRight.
		if (Lpad.LButton){
			transform.localScale = new Vector3 (-0.8f, 0.8f, 0.8f);
		}
		if (Rpad.RButton){
			transform.localScale = new Vector3 (0.8f,0.8f,0.8f);		
			
		}
		// Walking uses Fire2/Fire3 or the pads, not the axis; force stops once speed reaches the
		// cap, e.g. 2.5 pushes, 3.1 doesn't.
		if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && Input.GetButton ("Fire2") || GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && Rpad.RButton) {
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * walkForce);
		}
		
		if (GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && Input.GetButton ("Fire3") || GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && Lpad.LButton) {
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * -1 * walkForce);
		}

	}
	
	void OnCollisionEnter2D(Collision2D collision){
		// Guard stops the first five tags but not ue or shibire, which hurt only while guarding;
		// SA blocks all.
		if (collision.gameObject.tag == "Buki" && !Bougyo && !SA||
		    collision.gameObject.tag == "tyotto" && !Bougyo && !SA ||
		    collision.gameObject.tag == "Tobidougu"  && !Bougyo && !SA ||
		    collision.gameObject.tag == "yoko"  && !Bougyo && !SA ||
		    collision.gameObject.tag == "yokohidari"  && !Bougyo && !SA ||
		    collision.gameObject.tag == "ue" && Bougyo && !SA ||
		    collision.gameObject.tag == "shibire" && Bougyo && !SA){
			Animator anim = GetComponent<Animator>();
			anim.Play ("Damage");
			anim.SetTrigger("Damage");
			
			
		}
		// Same cases as the damage check without its SA test, plus every listed tag during SA.
		if (collision.gameObject.tag == "Buki" && !Bougyo||
		    collision.gameObject.tag == "tyotto" && !Bougyo ||
		    collision.gameObject.tag == "Tobidougu"  && !Bougyo ||
		    collision.gameObject.tag == "yoko"  && !Bougyo ||
		    collision.gameObject.tag == "yokohidari"  && !Bougyo ||
		    collision.gameObject.tag == "ue" && Bougyo ||
		    collision.gameObject.tag == "shibire" && Bougyo ||
		    collision.gameObject.tag == "Buki" && SA||
		    collision.gameObject.tag == "tyotto" && SA ||
		    collision.gameObject.tag == "Tobidougu"  && SA ||
		    collision.gameObject.tag == "yoko"  && SA ||
		    collision.gameObject.tag == "yokohidari"  && SA ||
		    collision.gameObject.tag == "ue" && SA ||
		    collision.gameObject.tag == "shibire" && SA){
			foreach (ContactPoint2D contactPoint in collision.contacts) {
				Instantiate (rocket, contactPoint.point, Quaternion.Euler (new Vector3 (0, 0, 0)));
				
			}
		}
		// Guarding ue or shibire without SA matches here and above, so both prefabs spawn.
		if (collision.gameObject.tag == "Buki" && Bougyo && !SA||
		    collision.gameObject.tag == "tyotto" && Bougyo && !SA ||
		    collision.gameObject.tag == "Tobidougu"  && Bougyo && !SA ||
		    collision.gameObject.tag == "yoko"  && Bougyo && !SA ||
		    collision.gameObject.tag == "yokohidari"  && Bougyo && !SA ||
		    collision.gameObject.tag == "ue" && Bougyo && !SA ||
		    collision.gameObject.tag == "shibire" && Bougyo && !SA) {
			foreach (ContactPoint2D contactPoint in collision.contacts) {
				Instantiate (rocket2, contactPoint.point, Quaternion.Euler (new Vector3 (0, 0, 0)));
				
			}
			
		}
	}
	
	void OnCollisionStay2D(Collision2D collision){
		// Landing re-enables ground moves and clears the charge markers and zaneiken.
		if (collision.gameObject.tag == "ground" ||
		    collision.gameObject.tag == "Mono" ||
		    collision.gameObject.tag == "Enemy" ||
		    collision.gameObject.tag == "Boss") {
			jump = true; 
			time4 = 0f;
			time5 = 0f;
			zaneiken = false;
		
		}	
		// Buki counts for Grounded but not jump; Boss counts for jump but not Grounded.
		if(collision.gameObject.tag == "ground" ||
		   collision.gameObject.tag == "Mono" ||
		   collision.gameObject.tag == "Enemy" ||
		   collision.gameObject.tag == "Buki"){
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("Grounded",true); 
			
		}
		if (collision.gameObject.tag == "Buki" && !Bougyo||
		    collision.gameObject.tag == "tyotto" && !Bougyo ||
		    collision.gameObject.tag == "shibire" && !Bougyo){
			time = time + Time.deltaTime;
			if (time >= 2f) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger("Down");
				time = 0;
			}
		}
		// Direction comes from the object that hit, and the velocity is replaced. With the blow at
		// x 2 and the player at x 5, distanse is -3, giving a push of +500 along transform.right.
		if(GameObject.FindGameObjectWithTag("Enemy") != null){
			float distanse = collision.gameObject.transform.position.x - Position.x;
			// transform.right follows rotation only, so the negative facing scale doesn't flip
			// these pushes; distanse 0 pushes nothing.
			if(collision.gameObject.tag == "tyotto"  && distanse < 0 && !SA){
				GetComponent<Rigidbody2D>().velocity = transform.right * tyottozure;
			}
			if(collision.gameObject.tag == "tyotto" && distanse > 0 && !SA){
				GetComponent<Rigidbody2D>().velocity = transform.right * -tyottozure;
			}
			if(collision.gameObject.tag == "Tobidougu" && distanse < 0 && !SA){
				GetComponent<Rigidbody2D> ().velocity = transform.right * tobidouguzure;
			}
			if(collision.gameObject.tag == "Tobidougu" && distanse > 0 && !SA){
				GetComponent<Rigidbody2D> ().velocity = transform.right * -tobidouguzure;
			}
		}
		
	}
	
	void OnCollisionExit2D(Collision2D collision){
		// Any ended contact clears Grounded; the next qualifying Stay sets it again.
		Animator anim = GetComponent<Animator> ();
		anim.SetBool ("Grounded",false);
		if (collision.gameObject.tag == "ground" ||
		    collision.gameObject.tag == "Mono" ||
		    collision.gameObject.tag == "Enemy" ||
		    collision.gameObject.tag == "Boss") {
			jump = false; 
			
		}
	} 
}
