/*
 * Moves a boxer body relative to whatever object carries the "Enemy" tag. While a trigger
 * overlaps, it turns the body and walks it toward that object or backs it away. Collision
 * callbacks add knockback and keep the jump flag and the Animator "Grounded" bool in step, and
 * Update slides the body backwards while Uragawa is set. Walking and knockback read the jump flag
 * that OnCollisionStay2D and OnCollisionExit2D write. Once no "Enemy"-tagged object exists, Update
 * replays "Boxerstart" every frame.
 */
using UnityEngine;

public class BoxerPlayer : MonoBehaviour
{

	/// <summary>
	/// Written only in OnTriggerStay2D, so it stays at (0,0) until the first trigger overlap.
	/// </summary>
	private Vector2 Position;

	public bool facingRight = true;
	
	public float walkForce = 50f;
	/// <summary>
	/// Walking force is added only while velocity.x in the push direction is below this bound; with
	/// 3, rightward pushes stop once velocity.x reaches 3.
	/// </summary>
	public float maxWalkSpeed = 3f;
	public float tyottozure = 400f;
	public float tobidouguzure = 200f;

	/// <summary>
	/// True while touching a "ground" or "Mono" collider; walking toward the enemy and knockback
	/// both require it.
	/// </summary>
	public bool jump;
	/// <summary>
	/// While true, OnTriggerStay2D neither turns nor pushes the body.
	/// </summary>
	public bool SA;
	public bool Uragawa;
	/// <summary>
	/// Seconds of "Buki", "tyotto" or "shibire" contact; at 100 the "Down" trigger fires and it
	/// restarts from 0.
	/// </summary>
	public float time;
	/// <summary>
	/// Seconds of "Buki" contact; at 2 or more "Kawashi" plays and it resets.
	/// </summary>
	public float time2;
	public bool Enemy = true;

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

		// Velocity is overwritten each frame, so with default rotation the body moves at 6 units/s
		// toward +x when not facingRight and toward -x otherwise, discarding any force-driven
		// speed.
		if(Uragawa && !facingRight)
		{
			GetComponent<Rigidbody2D>().velocity = transform.right * 6;
		}
		else if(Uragawa)
		{
			GetComponent<Rigidbody2D>().velocity = transform.right * -6;
		}	

		// Enemy mirrors whether any "Enemy"-tagged object exists in this frame.
		if (GameObject.FindGameObjectWithTag ("Enemy")) 
		{
			Enemy = true;
		}
		else
		{
			Enemy = false;
		}

		if (!Enemy)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play("Boxerstart");
		}
	}



   void OnTriggerStay2D(Collider2D col)
	{
		Position = transform.position;
		if (GameObject.FindGameObjectWithTag ("Enemy")) 
		{
			// Signed x distance to the first "Enemy"-tagged object, whatever col is; enemy at x=5
			// and self at x=3 gives 2, so a positive value means the enemy is to the right.
			float position = GameObject.FindGameObjectWithTag ("Enemy").transform.position.x - Position.x;
			
			// Flips only when facingRight agrees with the sign of position and SA is off; a
			// position of exactly 0 never flips. Negating scale.x mirrors the sprite.
			if ((col.tag == "Enemy" && position < 0 && !facingRight && !SA) || (col.tag == "Enemy" && position > 0 && facingRight && !SA) ||(col.tag == "Tobidougu" && position < 0 && !facingRight && !SA) || (col.tag == "Tobidougu" && position > 0 && facingRight && !SA) || (col.tag == "Buki" && position < 0 && !facingRight  && !SA) || col.tag == "Buki" && position > 0 && facingRight && !SA)
			{
				// 振り向く
				facingRight = !facingRight;
				
				// 大きさが負の値だと、反転する（つまり、方向が反対になる）こと利用する
				Vector3 scale = transform.localScale;
				scale.x *= -1;
				transform.localScale = scale;
			}	
			
			
			// Grounded and more than 1.2 away: each of this pair pushes toward the enemy by
			// walkForce on its own side.
			if (col.tag == "Enemy") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && position > 1.2f && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
				}
			}
			if (col.tag == "Enemy") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && position < -1.2f && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
				}
			}
			
			// A "Buki" overlap pushes with 2.5 times walkForce (125 at the default) away from the
			// enemy, rightwards when the enemy is to the left.
			if (col.tag == "Buki") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && jump && position < 0 && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce * 2.5f );
				}
			}
			if (col.tag == "Buki") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && jump && position > 0 && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce * 2.5f);
				}
			}
			
			// Within 1.2 the push backs the body away and does not need jump; at exactly 0 neither
			// band applies.
			if (col.tag == "Enemy") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && 0 < position && position <1.2f && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * -walkForce);
				}
			}
			if (col.tag == "Enemy") 
			{
				if ((GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && 0 > position && position > -1.2f && !SA))
				{
					GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
				}
			}
		}
    }
	

	void OnCollisionEnter2D(Collision2D collision)
	{

		// Position is the last value stored by OnTriggerStay2D. Knockback of tyottozure acts away
		// from the blow and only while grounded.
		if (collision.gameObject.tag == "tyotto" && jump) 
		{
			float position = collision.gameObject.transform.position.x - Position.x;
			
			if(position > 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * -tyottozure);
			}
			if(position < 0 && jump)
			{
				GetComponent<Rigidbody2D>().AddForce(Vector2.right * tyottozure);
			}
		}
		// A "Tobidougu" hit pushes tobidouguzure away from the hitting object, only while
		// grounded; a distance of exactly 0 adds nothing.
		if(collision.gameObject.tag == "Tobidougu") 
		{
			float position = collision.gameObject.transform.position.x - Position.x;
			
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
		if (collision.gameObject.tag == "Buki") 
		{
			time2 = time2 + Time.deltaTime;
		}
		// Checked on every stay callback of any tag, so time2 keeps its total between "Buki"
		// contacts and resets only after firing.
		if (time2 >= 2)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play("Kawashi");
			time2 = 0;
		}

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

		if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire") 
		{
			time = time + Time.deltaTime;
			if (time >= 100)
			{
				Animator anim = GetComponent<Animator> ();
				anim.SetTrigger ("Down");
				time = 0;
			}
		}
	}
	
	/// <summary>
	/// Leaving any "ground" or "Mono" collider clears jump and Grounded until a later stay callback
	/// sets them again.
	/// </summary>
	void OnCollisionExit2D(Collision2D collision)
	{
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
