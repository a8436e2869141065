/*
 * Drives an underling's facing, approach and attacks from trigger and collision callbacks. A
 * trigger stay with the player, a Tobidougu or a Buki recomputes the player's horizontal offset,
 * mirrors the body toward it unless SA is set, and walks or attacks while grounded. Collision
 * callbacks keep jump and the Grounded animator bool in step with ground or Mono contact. They
 * also fire Kick, push the body away from the player after tyotto or Tobidougu hits, and time
 * weapon contact toward Down.
 */
using UnityEngine;

/// <summary>
/// Second underling movement, with a shorter walk stop and attack band than the first.
/// </summary>
public class sitappa2ugoki : MonoBehaviour
{
	private Vector2 Position;
	public bool jump;
	private Transform player;
	public bool SA;
	public float time;
	bool facingRight = true;
	public float walkForce = 50f;
	public float maxWalkSpeed = 3f;
	public float tyottozure = 500;
	public float tobidouguzure = 200;
	
	void Start(){
		Animator anim = GetComponent<Animator>();
		anim.SetBool("Grounded",true);
		anim.Play ("sitappa1start");
	}
	
	/// <summary>
	/// x is player x minus underling x; positive means the player is to the right.
	/// </summary>
	void OnTriggerStay2D (Collider2D col){
		
		// Position is refreshed only here; the collision callbacks reuse it, so there it holds the
		// position from the last trigger stay.
		Position = transform.position;
		float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
		// Flips whenever facingRight matches the sign of x, so the flag settles at facingRight ==
		// (x < 0); at x == 0 no flip happens.
		if (col.tag == "Player" && x < 0 && !facingRight && !SA || col.tag == "Player" && x > 0 && facingRight && !SA || 
		    col.tag == "Tobidougu" && x < 0 && !facingRight && !SA || col.tag == "Tobidougu" && x > 0 && facingRight && !SA ||
		    col.tag == "Buki" && x < 0 && !facingRight && !SA || col.tag == "Buki" && x > 0 && facingRight && !SA) {
			facingRight = !facingRight;
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;

		}
		
		
		if (col.tag == "Player"){	
			// Force is added on each stay callback, but only while speed is under maxWalkSpeed;
			// within 0.75 units, walking stops.
			if (GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && x > 0.75 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * walkForce);
			}}
		if (col.tag == "Player"){	
			if (GetComponent<Rigidbody2D>().velocity.x > -1.0f*maxWalkSpeed && x < -0.75 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -walkForce);
			}}
		
		
		// & binds tighter than &&, so this is Player and (jump, -0.9 < x < -0.5). The band spans
		// the 0.75 walk stop, so attacks fire both while closing in and after stopping.
		if ( col.tag == "Player" && jump && x > -0.9& x < -0.5) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		if ( col.tag == "Player" && jump && x < 0.9 & x >0.5) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
		// A Tobidougu in the trigger sets Attack at any distance, as long as the underling is
		// grounded.
		if (col.tag == "Tobidougu" && jump) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Attack");		
		}
	}
	
	/// <summary>
	/// Unlike the first underling, kicks on entry depend on being grounded, not on SA.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "Player" && jump || collision.gameObject.tag == "Mono" && jump) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Kick");		
		}
		if (collision.gameObject.tag == "tyotto" && jump){
			// The push goes away from the player: with the player to the right (x > 0), a 500
			// force is applied leftward. At x == 0 there is no push.
			float x = GameObject.FindGameObjectWithTag("Player").transform.position.x- Position.x;
			if (x > 0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * -tyottozure);
			}
			if (x < -0 && jump) {
				GetComponent<Rigidbody2D>().AddForce (Vector2.right * tyottozure);
			}		
		}	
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
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") {
			jump = true;		
		}
		
		if (collision.gameObject.tag == "ground"|| collision.gameObject.tag == "Mono") {
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Grounded",true);
		}
		
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto"|| collision.gameObject.tag == "shibire") {
			// time is not cleared when contact ends, so short separate hits add up toward the
			// 1-second Down.
			time = time + Time.deltaTime;
			if (time >= 1) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger ("Down");
				time = 0;
			}
		}
		
	}
	void OnCollisionExit2D(Collision2D collision){
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" ) {
			jump = false;		
		}
		
		// Grounded goes false on leaving any collider, even the player, until the next ground or
		// Mono stay sets it back.
		Animator anim =GetComponent<Animator>();
		anim.SetBool("Grounded",false);
	}
}
