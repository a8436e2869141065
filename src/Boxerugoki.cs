/*
 * Moves a boxer relative to the object tagged "Player". Trigger overlap turns it, walks it toward
 * the player when farther than 1 unit and backs it off when closer. "Buki" overlap pushes it away
 * from the player, and collisions add knockback and track grounding. Each Update fetches a
 * BoxerDamage with FindObjectOfType, and OnCollisionStay2D reads that object's Bougyo to decide
 * whether hits count toward a "Down" trigger.
 */
using UnityEngine;

public class Boxerugoki : MonoBehaviour {

	private Vector2 Position;

	public bool facingRight = true;
	
	public float walkForce = 50f;
	public float maxWalkSpeed = 3f;
	public float tyottozure = 400f;
	public float tobidouguzure = 200f;

	public bool jump;
	public bool SA;
	public bool Uragawa;
	public float time;

	/// <summary>
	/// Reassigned every Update from FindObjectOfType, so it follows whichever BoxerDamage is found
	/// in that frame.
	/// </summary>
	private BoxerDamage BoxerCtrl;

	/// <summary>
	/// While true, OnTriggerStay2D neither turns nor pushes the body.
	/// </summary>
	public bool mukou = false;


	// Use this for initialization
	void Start ()
	{
		Animator anim = GetComponent<Animator> ();
		anim.SetBool ("Grounded", true);
		anim.Play ("Boxerstart");
	}
	
	
	// Update is called once per frame
	void Update ()
	{	
		BoxerCtrl = FindObjectOfType<BoxerDamage>();

		// Velocity is set rather than added, 5 units/s toward +x when not facingRight and toward
		// -x otherwise with default rotation; forces from other callbacks are overridden while
		// Uragawa holds.
		if(Uragawa && !facingRight)
		{
			GetComponent<Rigidbody2D>().velocity = transform.right * 5;
		}
		else if(Uragawa)
		{
			GetComponent<Rigidbody2D>().velocity = transform.right * -5;
		}	
	}
	
	
	
	void OnTriggerStay2D(Collider2D col)
	{
		Position = transform.position;
		// Signed x distance to the first "Player"-tagged object, positive when the player is to
		// the right. It is computed before any tag test, so it runs for every overlapping
		// collider.
		float position = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
		
		// Turns only when the facing flag agrees with the sign of position for a "Player",
		// "Tobidougu" or "Buki" collider, with mukou off; a position of exactly 0 never turns.
		if ((col.tag == "Player" && position < 0 && !facingRight && !mukou) || (col.tag == "Player" && position > 0 && facingRight && !mukou) ||(col.tag == "Tobidougu" && position < 0 && !facingRight && !mukou) || (col.tag == "Tobidougu" && position > 0 && facingRight && !mukou) || (col.tag == "Buki" && position < 0 && !facingRight && !mukou) || (col.tag == "Buki" && position > 0 && facingRight && !mukou))
		{
			// 振り向く
			facingRight = !facingRight;
			
			// 大きさが負の値だと、反転する（つまり、方向が反対になる）こと利用する
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;
		}	
		
		
		// Grounded and farther than 1 unit: with the player 2.5 to the right, each stay callback
		// adds +50 until velocity.x reaches maxWalkSpeed (3).
		if (col.tag == "Player") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && position > 1 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
			}
		}
		if (col.tag == "Player") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && position < -1 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
			}
		}
		
		// A "Buki" overlap pushes with 2.5 times walkForce away from the player, rightwards when
		// the player is to the left.
		if (col.tag == "Buki") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && position < 0 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce * 2.5f );
			}
		}
		if (col.tag == "Buki") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && position > 0 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce * 2.5f);
			}
		}
		
		// Closer than 1 unit, the body is pushed away from the player even while airborne.
		if (col.tag == "Player") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && 0 < position && position <1 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
			}
		}
		if (col.tag == "Player") 
		{
			if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0 > position && position > -1 && !mukou))
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
			}
		}
	}

	//tagがtyottoの時吹き飛ばす
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "tyotto" && jump) 
		{
			// Direction comes from the player's current x against Position as last stored by
			// OnTriggerStay2D, not from the colliding object.
			float position = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
			if(position > 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
			}
			if(position < 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
			}
		}

		if(collision.gameObject.tag == "Tobidougu") 
		{
			float position = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;

			if(position > 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tobidouguzure);
			}
			if(position < 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * tobidouguzure);
			}
		}
	}
	
	void OnCollisionStay2D (Collision2D collision)
	{
		int rand = Random.Range (1,100);

		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") 
		{	// 地上にいるなら、ジャンプする
			jump = true;
		}
		
		//接地ならばanimatorのGroundedをtrueに
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") 
		{
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("Grounded", true);
		}
		
		// Hit contact adds time only while the found BoxerDamage has Bougyo off; after 2.5 seconds
		// of such contact "Down" fires and time restarts.
		if ((collision.gameObject.tag == "Buki" && !BoxerCtrl.Bougyo) || (collision.gameObject.tag == "tyotto" && !BoxerCtrl.Bougyo) || (collision.gameObject.tag == "shibire" && !BoxerCtrl.Bougyo)) 
		{
			time = time + Time.deltaTime;
			if (time >= 2.5f)
			{
				Animator anim = GetComponent<Animator> ();
				anim.SetTrigger ("Down");
				time = 0;
			}
		}
	}
	
	void OnCollisionExit2D(Collision2D collision)
	{
		// Leaving any "ground" or "Mono" collider clears jump and Grounded until a stay callback
		// sets them again.
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") 
		{
			jump = false;
		}
		
		//地面を離れたらanimatorのGroundedをfalseに
		if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono") 
		{
			Animator anim = GetComponent<Animator> ();
			anim.SetBool ("Grounded", false);
		}
		
	}
	
}
