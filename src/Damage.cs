/*
 * Tracks this object's hp, scales the HealthBaraikawa sprite to match, and applies damage and push
 * pads from collisions. When hp reaches 0 it plays a slow-motion death, then loads a game-over
 * scene. hp is saved to hpnow on touching Finish and reset to 7000 after death.
 */
using UnityEngine;

public class Damage : MonoBehaviour {
	private SpriteRenderer healthBar;	
	private Vector3 healthScale;
	public float time;
	/// <summary>
	/// hp starts from the saved hpnow (default 7000), read in Start, so damage carries across maps.
	/// </summary>
	private float hp;
	public float Maxhp = 7000;
	public float BukiDamage = 10;
	public float TobidouguDamage = 20;
	public float yoko = 600;
	public float ue = 200;
	public bool Dead;
	
	// Use this for initialization
	void Start () {
		hp = PlayerPrefs.GetFloat("hpnow", 7000);
		healthBar = GameObject.Find ("HealthBaraikawa").GetComponent<SpriteRenderer>();
		healthScale = healthBar.transform.localScale;
		// Bar width is healthScale.x * hp / Maxhp, so hp 3500 of 7000 halves it. Y and Z are
		// forced to 1.
		healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1.0f,1,1);
	}
	
	// Update is called once per frame
	void Update () {
		if (hp <= 0) {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger("Dead");
			time = time + Time.deltaTime;
			Dead = true;
			// timeScale is 0.5 until time passes 0.05, 0.03 until 0.13, then 1. time counts scaled
			// deltaTime, so the slow part lasts longer in real time.
			Time.timeScale=0.03f;
			if (time <= 0.05f) {
				Time.timeScale=0.5f;
			}
			if (time >= 0.13f) {
				Time.timeScale=1f;
			}
			if (time >= 5) {
				PlayerPrefs.SetFloat("hpnow",7000);
				int makesuu = PlayerPrefs.GetInt ("makesuu",0);
				// makesuu above 1 loads Gameover2, exactly 1 loads Gameover1, and 0 or less loads
				// Gameover.
				if (makesuu > 1) {
					Application.LoadLevel("0-6.Gameover2");
				}else if(makesuu < 2 && makesuu > 0){
					Application.LoadLevel("0-6.Gameover1");
				}else{
					Application.LoadLevel("0-6.Gameover");
				}
			}
		}
	}

	void OnCollisionStay2D (Collision2D collision) {
		if (collision.gameObject.tag == "Buki" 
		    || collision.gameObject.tag == "tyotto" 
		    || collision.gameObject.tag == "shibire") {
			// Subtracted on every physics step of contact, so this damage grows with contact time,
			// unlike the one-off Tobidougu hit.
			hp = hp - BukiDamage;
			UpdateHealthBar();
		}
		if (collision.gameObject.tag == "ue") {
			GetComponent<Rigidbody2D>().velocity = transform.up * ue;
		}
		if (collision.gameObject.tag == "yoko") {
			GetComponent<Rigidbody2D> ().AddForce (Vector2.right * yoko);
		}
		if (collision.gameObject.tag == "yokohidari") {
			GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -yoko);
		}
	}
	void OnCollisionEnter2D (Collision2D collision) {
		//マップ移動したときにそのマップのhpを保存する
		if (collision.gameObject.tag == "Finish") {
			PlayerPrefs.SetFloat("hpnow",hp);
		}
		if (collision.gameObject.tag == "Tobidougu") {
						hp = hp - TobidouguDamage;
			UpdateHealthBar();
				}
		
		if (collision.gameObject.tag == "shibire"
		    || collision.gameObject.tag == "ue") {
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger("shibire");
		}
	}

	public void UpdateHealthBar(){
		// At hp 0 or below the bar keeps its last positive width.
		if (hp > 0) {
			healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp *1.0f, 1f,1);
		}
	}
}
