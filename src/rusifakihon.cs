/*
 * Drives a character's behaviour. It slides while Kougeki is set, starts attack animations at
 * random, turns toward the Player, walks toward it, and reacts to hits with spawned objects,
 * pushes and animations. Alive checks read hp from the first rusifadamage found in the scene. Most
 * choices come from a fresh random roll on each frame or each trigger callback. The Animator on
 * this object is expected to have every trigger named here.
 */
using UnityEngine;

public class rusifakihon : MonoBehaviour {
	public bool facingRight = true;
	public bool jump;
	public Rigidbody2D rocket;
	public float walkForce = 300f;
	public float maxWalkSpeed = 1f;
	public float time;
	public float time2;
	 rusifadamage rusifaCtrl;
	public float tyottozure = 100;
	public float tobidouguzure = 100;
	public bool SA;
	public bool Kougeki;
	private Vector2 Position;
	
	// Physics callbacks can come before the first Update, so rusifaCtrl is found here first.
	void Start () {
		rusifaCtrl = FindObjectOfType < rusifadamage >();
	}
	
	void Update () {
		// Searched again every frame.
		rusifaCtrl = FindObjectOfType < rusifadamage >();
		
		// While Kougeki is set, velocity is overwritten every frame with speed 1 along
		// transform.right. It moves in the negative direction when facingRight is true.
		if (!facingRight && Kougeki) {
			GetComponent<Rigidbody2D>().velocity = transform.right * 1;
		}else if(Kougeki){
			GetComponent<Rigidbody2D>().velocity = transform.right * -1;
		}
		
		// The integer Range excludes its maximum, so i runs from 1 to 399 and the trigger fires
		// with a chance of 1 in 399 per frame.
		int i = UnityEngine.Random.Range(1,400);
		if (i < 2  && !SA && rusifaCtrl.hp > 0) {
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger ("kougeki1");
			
		}	
	}
	
	
	void OnTriggerStay2D(Collider2D col) {
		Position = transform.position;
		float distance = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
		// k runs from 1 to 2999. k == 1 fires Homing, k == 5 fires Mashingun, k > 3 allows
		// walking, and k > 500 (about 83% of callbacks) allows Attack.
		int k = UnityEngine.Random.Range(1,3000);
		
		
		// distance is the Player's x minus this object's x, so a negative value means the Player
		// is to the left. After a flip, facingRight is true for a Player on the left and false for
		// one on the right. Negating the x scale mirrors the object.
		if (col.tag == "Player" && distance < 0 && !facingRight && rusifaCtrl.hp > 0 || col.tag == "Player" && distance > 0 &&    facingRight && rusifaCtrl.hp > 0 ||
		    col.tag == "Tobidougu" && distance < 0 && !facingRight && rusifaCtrl.hp > 0 || col.tag == "Tobidougu" && distance > 0 && facingRight && rusifaCtrl.hp > 0) {
			facingRight = !facingRight;
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;
			
		}
		
		if(k<2 && !SA && rusifaCtrl.hp > 0){
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger( "Homing" );
			
		}
		
		if(k>4 && k<6 && !SA && rusifaCtrl.hp > 0){
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger( "Mashingun");
			
			
		}
		
		if (col.tag == "Player" && k>3) {
			
			// Force is applied only while the Player is more than 4 units away and the speed is
			// under maxWalkSpeed. The body therefore closes in until it is about 4 units away.
			if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && distance > 4f && rusifaCtrl.hp > 0) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * walkForce);
			}
			
		}
		if (col.tag == "Player" && k>3) {
			if(GetComponent<Rigidbody2D>().velocity.x > -1f * maxWalkSpeed && distance < -4f  && rusifaCtrl.hp > 0) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -walkForce);
				
			}
		}		
		// Attack needs jump to be set, with the Player between 2.9 and 3.5 units away on either
		// side.
		if(col.tag == "Player" && k > 500 && jump && distance < -2.9 && distance > -3.5 && rusifaCtrl.hp > 0){
			
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger ("Attack");
		}
		
		if(col.tag == "Player" && k > 500 && jump && distance > 2.9 && distance < 3.5 && rusifaCtrl.hp > 0){
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger ("Attack");
			
		}
	}
	void OnCollisionEnter2D(Collision2D collision) {
		
		
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari" || collision.gameObject.tag == "ue")  {
			foreach (ContactPoint2D contactPoint in collision.contacts) {
				// One unrotated copy of rocket is spawned at each contact point of the hit.
				Instantiate (rocket, contactPoint.point, Quaternion.Euler (new Vector3 (0, 0, 0)));
				
				
				
			}
			
		}
		
		// && binds tighter than ||, so the hp check applies only to Mono. A Player contact always
		// fires Kick.
		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "Mono"  && rusifaCtrl.hp > -0) {
			
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger ("Kick");
			
		}
		if (collision.gameObject.tag  == "tyotto") {
			
			// Position is the value last stored by OnTriggerStay2D, not the current position. A
			// Player to the right gives a leftward push, and a Player to the left gives a
			// rightward push.
			float distance = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
			
			if (distance > 0) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tyottozure);	
			}
			if(distance < -0){
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tyottozure);	
				
			}
			
			
		}
		if (collision.gameObject.tag  == "Tobidougu") {
			
			float distance = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
			
			// This is the same push rule, using tobidouguzure, and it applies only while jump is
			// set.
			if (distance > 0 && jump) {
				
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tobidouguzure );	
				
			}
			if(distance < -0 && jump){
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tobidouguzure );	
				
			}
		}
	}
	
	void OnCollisionStay2D(Collision2D collision) { 
		
		if (collision.gameObject.tag  == "Buki") {
			// time2 adds up Buki contact and is not cleared on separation. Once 0.6 s of total
			// contact is reached, the check below can fire on any stay callback.
			time2 += Time.deltaTime;
		}
		if (time2 >= 0.6f &&  rusifaCtrl.hp > 0) {
			
			Animator animator = GetComponent<Animator> ();
			animator.SetTrigger ("Homing");
			
			// Resetting here means the next Homing needs another 0.6 s of Buki contact.
			time2 = 0;
		}
		
	}
}
