/*
 * Tracks this object's hit points as tagged objects collide with it, and scales a health-bar
 * sprite to match. It plays damage, stun and death animations. Some tags lower hp once on first
 * contact, and others lower it on every physics step while touching. A few tags also push the
 * body. Once hp is 1 or below, Update slows time briefly, then restores it and fires the death
 * animation.
 */
using UnityEngine;

public class rusifadamage : MonoBehaviour {
	private SpriteRenderer healthBar;
	public float hp = 15000f;
	public float Maxhp = 30000f;
	public float BukiDamage = 3f;
	public float TobidouguDamage = 10f;
	private Vector3 healthScale;
	public float yoko = 150f;
	public float ue = 1f;
	public bool SA;
	public float time;
	
	void Start () {
		
		// A scene object with exactly this name and a SpriteRenderer must exist. Its starting x
		// scale is treated as the full-hp width.
		healthBar = GameObject.Find ("HealthBarBoxer").GetComponent<SpriteRenderer>();
		healthScale = healthBar.transform.localScale;
		
	}

	void Update () {
		if (hp <= 1) {
			time += Time.deltaTime;
			int men = PlayerPrefs.GetInt ("men", 1);
			// Only a saved value of exactly 6 is raised to 7.
			if (men > 5 && men < 7) {
				PlayerPrefs.SetInt ("men", 7);
			}
				// deltaTime is scaled, so 0.1 s of game time at a 0.05 time scale lasts about 2 s
				// of real time. After that, the death trigger is set again on every frame.
				if (time <= 0.1f) {
					Time.timeScale = 0.05f;
				} else {
					Time.timeScale = 1f;
					Animator animator = GetComponent<Animator> ();
					animator.SetBool ("Dead 0",true);
					animator.SetTrigger ("Dead");
				}
		}
	}
	
	void OnCollisionStay2D(Collision2D collision) { 
		if (collision.gameObject.tag  == "Buki" ||     collision.gameObject.tag  == "tyotto" ||    collision.gameObject.tag  == "ue") {
			
			// This runs on every physics step of contact and has no alive check. At a 50 Hz step
			// with BukiDamage 3, hp falls about 150 per second.
			hp -= BukiDamage;
			UpdateHealthBar();
		}
		if(collision.gameObject.tag == "ue" && hp >= 1) {
			
			GetComponent<Rigidbody2D>().velocity = transform.up * ue;
		}
		if(collision.gameObject.tag == "yoko" && hp >= 1) {
			
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * yoko);
		}
		if(collision.gameObject.tag == "yokohidari" && hp >= 1) {
			
			GetComponent<Rigidbody2D>().AddForce (Vector2.right * -yoko);
		}
	}
	void OnCollisionEnter2D(Collision2D collision){
		
		if (collision.gameObject.tag  == "Tobidougu" && hp >= 1) {
			
			hp -= TobidouguDamage;
			UpdateHealthBar();
		}
		// SA blocks this damage trigger and the stun trigger below. hp must still be at least 1
		// here, but not for the stun trigger.
		if (collision.gameObject.tag  == "Buki" && hp >= 1 && !SA ||  collision.gameObject.tag  == "tyotto" && hp >= 1 && !SA || 
		    collision.gameObject.tag  == "Tobidougu" && hp >= 1 && !SA || collision.gameObject.tag  == "yoko" && hp >= 1 && !SA ||
		    collision.gameObject.tag  == "yokohidari" && hp >= 1 && !SA || collision.gameObject.tag  == "ue" && hp >= 1 && !SA) {
			
				Animator animator = GetComponent<Animator> ();
				animator.SetTrigger ("Damage");
		}
		if (collision.gameObject.tag  == "shibire" && !SA ||    collision.gameObject.tag  == "ue" && !SA) {
			
				Animator animator = GetComponent<Animator> ();
				animator.SetTrigger ("shibire");
		}
	}
	public void UpdateHealthBar() {
		if (hp > 0) {
			// The width is proportional to hp/Maxhp, so hp 15000 of 30000 gives half the starting
			// x scale. At hp 0 or below the bar keeps its last width. Start never calls this
			// method, so the bar keeps its scene scale until the first hit.
			healthBar.transform.localScale = new Vector3 (healthScale.x *hp/Maxhp*1f, 1, 1);
		}
	}
}
