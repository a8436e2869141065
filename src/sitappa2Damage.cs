/*
 * Keeps an underling's hp and its named health-bar sprite in step with contacts. Buki, tyotto,
 * shibire and ue contacts drain BukiDamage on every stay callback, and a Tobidougu entry costs
 * TobidouguDamage once. UpdateHealthBar rescales the bar after each change. Entries also spawn the
 * rocket prefab at each contact point and play Damage or shibire, while stays set Dead, Down,
 * pushes and the ue velocity.
 */
using UnityEngine;

/// <summary>
/// Same damage rules as the first underling, but side pushes and Tobidougu damage are not guarded by hp.
/// </summary>
public class sitappa2Damage : MonoBehaviour {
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
		healthBar = GameObject.Find ("HealthBarsitappa2").GetComponent<SpriteRenderer> ();
		healthScale = healthBar.transform.localScale;
	}
	
	void Update () {
		
	}
	
	void OnCollisionStay2D (Collision2D collision){
		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto"|| collision.gameObject.tag == "shibire"|| collision.gameObject.tag == "ue") {
			hp = hp - BukiDamage;
			UpdateHealthBar ();
		}
		// Dead is set again on every stay callback after hp reaches zero, not only once.
		if (hp <= 0){
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger ("Dead");
		}
		
		if (collision.gameObject.tag == "ue") {
			GetComponent<Rigidbody2D>().velocity = transform.up* ue;
		}
		// Without an hp guard, a defeated underling can still be pushed sideways.
		if (collision.gameObject.tag == "yoko")
		{
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * yoko);
		}
		if (collision.gameObject.tag == "yokohidari") {
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * -yoko);
		}	
		// Down needs hp below Maxhp/2, under 2500 of 5000 by default, and is set again on each
		// step of yoko contact.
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
				// One rocket instance is spawned per contact point with identity rotation, so a
				// hit touching at two points spawns two.
				Instantiate (rocket, contact.point, Quaternion.Euler(new Vector3(0,0,0)));	}}
		
		
		if (collision.gameObject.tag == "Buki"& hp >= 1 || collision.gameObject.tag == "tyotto") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("Damage");
		}
		if (collision.gameObject.tag == "Tobidougu") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("Damage");
			hp = hp - TobidouguDamage;
			UpdateHealthBar ();			
		}
		// shibire and ue contacts play shibire directly, cutting off the current state; these tags
		// lose hp only through the stay drain.
		if (collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue") {
			Animator anim = GetComponent<Animator>();
			anim.Play ("shibire");
		}
	}
	
	public void UpdateHealthBar(){
		if (hp > 0) {
			// y and z are set to 1 whatever the bar's start scale was; only x follows hp/Maxhp.
			healthBar.transform.localScale = new Vector3(healthScale.x * hp/Maxhp*1.0f,1,1);
		}
	}
}
