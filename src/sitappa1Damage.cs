/*
 * Tracks an underling's hp against tagged contacts and shows it on a health-bar sprite found by
 * name in Start. Each stay callback with a Buki, tyotto, shibire or ue collider subtracts
 * BukiDamage. A Tobidougu entry subtracts TobidouguDamage once. Entries also spawn the rocket
 * prefab and play hurt or stun states, while stays set Dead, Down, pushes and the ue launch. Start
 * must run before any damage, because UpdateHealthBar uses the bar it finds.
 */
using UnityEngine;

/// <summary>
/// Underling damage handler: drains hp from weapon contacts, spawns hit effects and drives hurt, stun,
/// knockdown and death animations.
/// </summary>
public class sitappa1Damage : MonoBehaviour {
	public Rigidbody2D rocket;
	private SpriteRenderer healthBar;
	private Vector3 healthScale;
	public float hp = 5000.0f;
	public  float Maxhp = 5000.0f;
	public float BukiDamage = 10.0f;
	public float TobidouguDamage = 20.0f;
	public float yoko = 600f;
	public float ue = 200f;

	void Start(){
		healthBar = GameObject.Find ("HealthBarsitappa1").GetComponent<SpriteRenderer> ();
		healthScale = healthBar.transform.localScale;
	}
	
	void Update () {
	
	}

	void OnCollisionStay2D (Collision2D collision){
		// Damage is charged per stay callback, not per hit: at 10 per callback, 5000 hp lasts 500
		// callbacks of contact.
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue") {
			hp = hp - BukiDamage;
			UpdateHealthBar ();
		}

		if (hp <= 0){
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Dead");
		}
		if (collision.gameObject.tag == "ue") {
			// Replaces the whole velocity instead of adding force, so any sideways motion is
			// cancelled during ue contact.
			GetComponent<Rigidbody2D>().velocity = transform.up* ue;
		}				
		// The hp >= 1 guard stops a dead underling from being pushed sideways.
		if (collision.gameObject.tag == "yoko" & hp >= 1)
		{
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * yoko);
		}
		if (collision.gameObject.tag == "yokohidari" & hp >= 1) {
			GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -yoko);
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
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari" || collision.gameObject.tag == "ue") {
			foreach (ContactPoint2D contact in collision.contacts) {
				Instantiate (rocket, contact.point, Quaternion.Euler(new Vector3(0,0,0)));
			}
		}
			
		// & binds tighter than ||, so this reads (Buki and hp >= 1) or tyotto; a tyotto hit plays
		// Damage even at zero hp.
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
		if (collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("shibire");
		}
	}

	public void UpdateHealthBar(){
		// The width is the start width times hp/Maxhp, so hp 1250 of 5000 gives a quarter width.
		// At zero or below, the bar keeps its last positive width.
		if (hp > 0) {
			healthBar.transform.localScale = new Vector3(healthScale.x * hp/Maxhp*1.0f,1,1);
		}
}
}
