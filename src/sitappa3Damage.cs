/*
 * Drains an underling's hp from tagged contacts and mirrors it on the HealthBarsitappa3 sprite
 * found in Start. Buki, tyotto, shibire and ue contacts cost BukiDamage per stay callback. A
 * Tobidougu costs TobidouguDamage once on entry while hp is at least 1. Entries spawn the rocket
 * prefab at each contact point and play Damage or shibire; stays set Dead, Down, horizontal pushes
 * and the ue velocity.
 */
using UnityEngine;

/// <summary>
/// Third underling damage handler; ue is only 10, so the upward launch is much weaker than the other
/// underlings' 200.
/// </summary>
public class sitappa3Damage : MonoBehaviour {
	public Rigidbody2D rocket;
	private SpriteRenderer healthBar;
	private Vector3 healthScale;
	public float hp = 5000.0f;
	public  float Maxhp = 5000.0f;
	public float BukiDamage = 10.0f;
	public float TobidouguDamage = 20.0f;
	public float yoko = 600f;
	public float ue = 10f;
	
	void Start(){
		healthBar = GameObject.Find ("HealthBarsitappa3").GetComponent<SpriteRenderer> ();
		healthScale = healthBar.transform.localScale;
	}
	
	void Update () {
		
	}
	
	void OnCollisionStay2D (Collision2D collision){
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto"|| collision.gameObject.tag == "shibire"|| collision.gameObject.tag == "ue") {
			// At 10 per stay callback, a full 5000 hp takes 500 callbacks of contact to empty.
			hp = hp - BukiDamage;
			UpdateHealthBar ();
		}
		if (hp <= 0){
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Dead");
		}
		
		if (collision.gameObject.tag == "ue") {
			GetComponent<Rigidbody2D>().velocity = transform.up* ue;
		}
		
		// These pushes have no hp check, so yoko and yokohidari still move the body after hp
		// reaches zero.
		if (collision.gameObject.tag == "yoko")
		{
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * yoko);
		}
		if (collision.gameObject.tag == "yokohidari") {
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * -yoko);
		}	
		if (collision.gameObject.tag == "yoko" && hp < Maxhp/2){
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Down");
		}
		if (collision.gameObject.tag == "yokohidari" && hp < Maxhp/2){
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Down");
		}		
	}
	
	void OnCollisionEnter2D (Collision2D collision) {
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari"|| collision.gameObject.tag == "ue") {
			foreach (ContactPoint2D contact in collision.contacts) {
				Instantiate (rocket, contact.point, Quaternion.Euler(new Vector3(0,0,0)));
			}
		}
		
		// This reads (Buki and hp >= 1) or tyotto, because & binds tighter than ||.
		if (collision.gameObject.tag == "Buki"& hp >= 1 || collision.gameObject.tag == "tyotto") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("Damage");
		}
		if (collision.gameObject.tag == "Tobidougu" & hp >= 1) {
			Animator anim = GetComponent<Animator>();
			anim.Play ("Damage");
			hp = hp - TobidouguDamage;
			UpdateHealthBar ();			
		}
		if (collision.gameObject.tag == "shibire"|| collision.gameObject.tag == "ue") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("shibire");
		}
	}
	
	public void UpdateHealthBar(){
		// Bar width is the start width times hp/Maxhp, so 4000 of 5000 gives four fifths; hp at
		// zero or below leaves the bar unchanged.
		if (hp > 0) {
			healthBar.transform.localScale = new Vector3(healthScale.x * hp/Maxhp*1.0f,1,1);
		}
	}
}
