/*
 * Moves an enemy from physics callbacks. Trigger contact turns it and pushes it toward or away
 * from the player. Collisions add knockback, time the Kick and Down triggers, and track grounding
 * in jump and the Grounded animator flag. SA blocks turning and the trigger pushes, Uragawa
 * overrides velocity each frame, and ButyouCtrl supplies the Bougyo flag for the Down timer.
 */
using UnityEngine;

public class Butyouugoki : MonoBehaviour {
	private Vector2 Position;
	public bool jump;
	public bool SA;
	public bool Uragawa;
	public float time;
	private ButyouDamage ButyouCtrl;
	public bool mukou;
	public float time2;
	// 右向きならtrue
	public bool facingRight = true;
	public float walkForce = 50.0f;
	// 最高速度
	public float maxWalkSpeed = 3.0f;
	public float tyottozure = 400.0f;
	public float tobidouguzure = 200.0f;
	
	void Start () {
		Animator anim = GetComponent<Animator>();
		anim.SetBool ("Grounded" , true);
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame because OnCollisionStay2D reads its Bougyo flag, so a ButyouDamage
		// must exist in the scene.
		ButyouCtrl = FindObjectOfType<ButyouDamage> ();
		// Uragawa replaces velocity every frame with 3 units/s along transform.right, its sign set
		// by facingRight, which overrides forces added elsewhere.
		if (Uragawa && !facingRight) {
			GetComponent<Rigidbody2D>().velocity = transform.right * 3;
		} else if (Uragawa) {
			GetComponent<Rigidbody2D>().velocity = transform.right * -3;
		}
	}
	
	void OnTriggerStay2D(Collider2D col){
	
		Position = transform.position;
		float playerwalk = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;


			// Same turn rule as the shuriken script, except it is suppressed while SA is true.
			if (col.tag == "Player" && playerwalk < 0 && !facingRight && !SA || 
			    	(col.tag == "Player" && playerwalk > 0 && facingRight && !SA || 
			 (col.tag == "Tobidougu" && playerwalk < 0 && !facingRight && !SA || 
				 (col.tag == "Tobidougu" && playerwalk > 0 && facingRight && !SA || 
					 (col.tag == "Buki" && playerwalk < 0 && !facingRight && !SA || 
						 col.tag == "Buki" && playerwalk > 0 && facingRight && !SA)))))			    
					{
					
					// 半回転させる、体の向き反転
					facingRight = !facingRight;
					Vector3 theScale = transform.localScale;
					theScale.x *= -1;
					transform.localScale = theScale;
				}

	
		// Beyond 3.2 units the enemy is pushed toward the player only while grounded. Within 2.8
		// units it is pushed away, grounded or not. Between 2.8 and 3.2 no force is added. Each
		// push stops once velocity.x reaches maxWalkSpeed in that direction.
		if (col.tag == "Player") {
						if (GetComponent<Rigidbody2D> ().velocity.x < maxWalkSpeed && jump && playerwalk > 3.2f && !SA) {
								// 右方向に力を追加する
								GetComponent<Rigidbody2D> ().AddForce (Vector2.right * walkForce);
						}
				}
		
		if (col.tag == "Player") {
						if (GetComponent<Rigidbody2D> ().velocity.x > -1 * maxWalkSpeed && jump && playerwalk < -3.2f && !SA) {
								// 左方向に力を追加する
								GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -walkForce);
						}
				}

		
		// A Buki in the trigger pushes the enemy away from the player at 3.5 times walkForce, e.g.
		// 175 with the default 50.
		if (col.tag == "Buki") {
						if (GetComponent<Rigidbody2D> ().velocity.x < maxWalkSpeed && jump && playerwalk < 0 && !SA) {
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * walkForce * 3.5f);
						}
				}
		
		if (col.tag == "Buki") {
						if (GetComponent<Rigidbody2D> ().velocity.x > -1 * maxWalkSpeed && jump && playerwalk > 0 && !SA) {
								// 左方向に力を追加する
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -walkForce * 3.5f);
						}
				}
		
		if (col.tag == "Player") {
						if (GetComponent<Rigidbody2D> ().velocity.x > -1 * maxWalkSpeed && 0 < playerwalk && playerwalk < 2.8f && !SA) {
								GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -walkForce);
						}
				}
		
		if (col.tag == "Player") {
			if (GetComponent<Rigidbody2D> ().velocity.x < maxWalkSpeed && 0 > playerwalk && playerwalk > -2.8f && !SA) {
								GetComponent<Rigidbody2D> ().AddForce (Vector2.right * walkForce);
						}
				}
	}
	
	
	
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "tyotto" && jump)
		{
			// Position is the value stored by the last OnTriggerStay2D, or the zero vector before
			// any trigger contact, so playerwalk measures from there. Knockback points away from
			// the player.
			float playerwalk = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
			if (playerwalk > 0 && jump)
			{
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -tyottozure);
			}
			if (playerwalk < 0 && jump)
			{
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * tyottozure);
			}
		}
		
		// Works like the tyotto knockback at tobidouguzure, 200 by default, but the tag check
		// itself does not need jump.
		if (collision.gameObject.tag == "Tobidougu")
		{
			float playerwalk = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
			if (playerwalk > 0 && jump)
			{
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * -tobidouguzure);
			}
			if (playerwalk < 0 && jump)
			{
				GetComponent<Rigidbody2D> ().AddForce (Vector2.right * tobidouguzure);
			}
		}
	}
	
	
	void OnCollisionStay2D (Collision2D collision) {
		
		if (collision.gameObject.tag == "Player") {
			// time2 is not cleared when contact ends, so Kick fires after more than 1 s of total
			// Player contact and then restarts from 0.
			time2 = time2 + Time.deltaTime;
			if (time2 > 1.0f) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger("Kick");
				time2 =0;
			}
		}
		
		//地面に接触していれば、ジャンプ可能にする
		if(collision.gameObject.tag ==	"ground"  || collision.gameObject.tag ==	"Mono" ){
			jump = true; 
		}
		
		if(collision.gameObject.tag ==	"ground" || collision.gameObject.tag ==	"Mono"){
			Animator anim = GetComponent<Animator>();
			anim.SetBool ("Grounded" , true);
		}
		//当たり判定
		if (collision.gameObject.tag == "Buki" && !ButyouCtrl.Bougyo
			|| collision.gameObject.tag == "tyotto" && !ButyouCtrl.Bougyo
		    || collision.gameObject.tag == "shibire" && !ButyouCtrl.Bougyo) {
			// Down fires after 2.5 s of accumulated contact with these tags while ButyouCtrl.Bougyo
			// is false.
			time = time + Time.deltaTime;
			if (time >= 2.5f) {
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger("Down");
				time = 0;
			}
		}
	}
	
	void OnCollisionExit2D (Collision2D collision) {
		
		//地面から離れたらジャンプ不可
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") {
			jump = false;
		}
		// Grounded is cleared when leaving any collider, the player included, and is set again
		// only by the next ground or Mono stay callback. jump is cleared only for ground or Mono.
		Animator anim = GetComponent<Animator>();
		anim.SetBool ("Grounded" , false);
	}
}
