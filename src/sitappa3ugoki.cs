/*
 * Moves an underling toward the player and picks its attacks from physics callbacks. Each trigger
 * stay recomputes x, mirrors localScale to turn the body unless SA is set, and walks or attacks
 * only while jump marks it grounded. Collision callbacks set jump and the Grounded bool from
 * ground or Mono contact and fire Kick. They also push the body away from the player after tyotto
 * or Tobidougu hits and time weapon contact toward Down.
 */
using UnityEngine;

/// <summary>
/// Third underling movement: attacks from farther away and is knocked down sooner than the others.
/// </summary>
public class sitappa3ugoki : MonoBehaviour
{
	private Vector2 Position;
	public bool jump;
	private Transform player;
	public bool SA;
	public float time;
	bool facingRight = true;
	public float walkForce = 50f;
	public float maxWalkSpeed = 3f;
	public float tyottozure = 400;
	public float tobidouguzure = 200;
	
	void Start(){
		Animator anim = GetComponent<Animator>();
		anim.SetBool("Grounded",true);
		anim.Play ("sitappa3start");
	}
	
	void OnTriggerStay2D (Collider2D col){
		
		// The collision callbacks compute x from this stored Position without refreshing it.
		Position = transform.position;
		float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
		// Turns whenever facingRight agrees with the sign of x, leaving facingRight == (x < 0);
		// while SA is set, the facing stays frozen.
		if (col.tag == "Player" && x < 0 && !facingRight && !SA || col.tag == "Player" && x > 0 && facingRight && !SA || 
		    col.tag == "Tobidougu" && x < 0 && !facingRight && !SA || col.tag == "Tobidougu" && x > 0 && facingRight && !SA ||
		    col.tag == "Buki" && x < 0 && !facingRight && !SA || col.tag == "Buki" && x > 0 && facingRight && !SA) {
			facingRight = !facingRight;
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;
			
		}
		
		
		if (col.tag == "Player"){
			// Example: with x = 2 and speed 1, 50 is added rightward on each callback; at speed 3
			// or more, or within 0.8 units, no force is added.
			if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && x > 0.8 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * walkForce);
			}}
		if (col.tag == "Player"){	
			if (GetComponent<Rigidbody2D>().velocity.x > -1.0f*maxWalkSpeed && x < -0.8 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -walkForce);
			}}
		
		
		// The attack band of 1 to 1.2 units lies outside the 0.8 walk stop, so it only fires while
		// the underling is still approaching or pushed back.
		if (col.tag == "Player" && jump  & x > -1.2 & x < -1) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		if (col.tag == "Player" && jump  & x < 1.2 & x > 1) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		// A Tobidougu in the trigger sets Attack at any distance while grounded.
		if (col.tag == "Tobidougu" && jump ) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
	}
	
	void OnCollisionEnter2D(Collision2D collision){
		// Kick requires jump, so an airborne underling touching the player or Mono does not kick.
		if (collision.gameObject.tag == "Player" && jump || collision.gameObject.tag == "Mono" && jump) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Kick");		
		}
		if (collision.gameObject.tag == "tyotto" && jump){
			// x > 0 means the player is to the right, so the 400 push goes left, away from the
			// player.
			float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
			if (x > 0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tyottozure);
			}
			if (x < -0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tyottozure);
			}		
		}	
		// Unlike the tyotto case, the outer test has no jump check, but each push inside still
		// needs jump.
		if (collision.gameObject.tag == "Tobidougu") {
			float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
			if (x > 0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tobidouguzure);
			}
			if (x < -0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tobidouguzure);
			}
		}
	}
	void OnCollisionStay2D(Collision2D collision){
		if (collision.gameObject.tag == "Player" && jump || collision.gameObject.tag == "Mono" && jump ) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Kick");		
		}
		// This runs on every stay step, so jump comes back after an exit cleared it while another
		// ground or Mono contact remains.
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" ) {
			jump = true;		
		}
		
		if (collision.gameObject.tag == "ground"|| collision.gameObject.tag == "Mono") {
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Grounded",true);
		}
		
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto"|| collision.gameObject.tag == "shibire") {
			// 0.6 seconds of weapon contact triggers Down, sooner than the other underlings.
			time = time + Time.deltaTime;
			if (time >= 0.6f) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger ("Down");
				time=0;
			}
		}
		
	}
	void OnCollisionExit2D(Collision2D collision){
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") {
			jump = false;		
		}
		
		// Grounded drops on any exit, including from a weapon or the player, until the next ground
		// or Mono stay restores it.
		Animator anim = GetComponent<Animator>();
		anim.SetBool("Grounded",false);
	}
}
