/*
 * Controls an underling's turning, walking, attacking, kicking and knockdown from physics
 * callbacks. Trigger stays with the player, a Tobidougu or a Buki face the body toward the player
 * unless SA is set. Grounded stays with the player walk it in and attack at 0.8 to 1 units.
 * Collision callbacks keep jump and the Grounded bool in step with ground or Mono contact. Entries
 * push the body away from the player after tyotto or Tobidougu hits.
 */
using UnityEngine;

/// <summary>
/// Underling movement: turns toward the player, walks, attacks in range, kicks, tracks ground contact
/// and builds up a knockdown timer.
/// </summary>
public class sitappaugoki : MonoBehaviour
{
	private Vector2 Position;
	public bool jump;
	private Transform player;
	public float time;
	public bool SA;
	bool facingRight = true;
	public float walkForce = 50f;
	public float maxWalkSpeed = 3f;
	public float tyottozure = 400;
	public float tobidouguzure = 200;
	
	void Start(){
		Animator anim = GetComponent<Animator>();
		anim.SetBool("Grounded",true);
		anim.Play ("sitappa0startn");
	}
	
	/// <summary>
	/// x is the player's horizontal offset from the underling; positive means the player is to the
	/// right.
	/// </summary>
	void OnTriggerStay2D (Collider2D col){
		
		// Kept in a field because OnCollisionEnter2D computes x from it; there it holds the
		// position from the last trigger stay.
		Position = transform.position;
		float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
		// Flips while facingRight matches the sign of x, so the flag settles at facingRight == (x
		// < 0); x == 0 never flips.
		if (col.tag == "Player" && x < 0 && !facingRight && !SA || col.tag == "Player" && x > 0 && facingRight && !SA || 
		    col.tag == "Tobidougu" && x < 0 && !facingRight && !SA || col.tag == "Tobidougu" && x > 0 && facingRight && !SA ||
		    col.tag == "Buki" && x < 0 && !facingRight && !SA || col.tag == "Buki" && x > 0 && facingRight && !SA) {
			facingRight = !facingRight;
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;
			
		}

		
		if (col.tag == "Player"){
			// Walking only while grounded (jump) and beyond 0.8 units, so the underling stops just
			// short of the player.
			if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && x > 0.8 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * walkForce);
			}}
		if (col.tag == "Player"){	
			if (GetComponent<Rigidbody2D>().velocity.x > -1.0f*maxWalkSpeed && x < -0.8 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -walkForce);
			}}
		
		
		// & binds tighter than &&, so this is Player and (jump, -1 < x < -0.8), the narrow band
		// just past the walk stop.
		if (col.tag == "Player" && jump  & x > -1 & x < -0.8) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		if (col.tag == "Player" && jump  & x < 1 & x > 0.8) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		if (col.tag == "Tobidougu" && jump ) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
	}
	
	void OnCollisionEnter2D(Collision2D collision){
		// Entry kicks need SA, while the stay kicks below need jump.
		if ((collision.gameObject.tag == "Player" && SA) || (collision.gameObject.tag == "Mono" && SA)) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Kick");		
		}
		if (collision.gameObject.tag == "tyotto" && jump){
			// With the player to the right (x > 0), the push is 400 to the left; with the player
			// to the left, the push is to the right. At x == 0 there is no push.
			float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
			if (x > 0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tyottozure);
			}
			if (x < -0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tyottozure);
			}		
		}	
		// Each push still needs jump, so a projectile hitting an airborne underling adds no force
		// here.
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
	/// <summary>
	/// A stay callback with ground or Mono marks the underling grounded every step.
	/// </summary>
	void OnCollisionStay2D(Collision2D collision){


		if ((collision.gameObject.tag == "Player" && jump) || (collision.gameObject.tag == "Mono" && jump)) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Kick");		
		}
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") {
			jump = true;		
		}
		
		if (collision.gameObject.tag == "ground"|| collision.gameObject.tag == "Mono") {
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Grounded",true);
		}
		
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto"|| collision.gameObject.tag == "shibire") {
			// Each stay with Buki, tyotto or shibire adds Time.deltaTime. The total is kept across
			// separate contacts, and once it reaches 1, Down fires and the count restarts from 0.
			time = time + Time.deltaTime;
			if (time >= 1) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger ("Down");
				time=0;
			}
		}
		
	}
	void OnCollisionExit2D(Collision2D collision){
		// Only ground or Mono clears jump; leaving the player or a weapon keeps it set.
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" ) {
			jump = false;		
		}
		
		// Grounded turns false on every exit, so leaving a weapon while standing marks the
		// animator airborne until the next ground stay.
		Animator anim =GetComponent<Animator>();
		anim.SetBool("Grounded",false);
	}
	
}
