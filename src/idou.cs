/*
 * While touching an object tagged Enemy, sets this body's velocity to one unit along its right
 * axis, pointing away from the Enemy found by tag lookup.
 */
using UnityEngine;

public class idou : MonoBehaviour {
	private Vector2 Position;
	void OnCollisionStay2D(Collision2D collision)
	{
		Position =  transform.position;
		if (collision.gameObject.tag == "Enemy"){

			float diffX = GameObject.FindGameObjectWithTag("Enemy").transform.position.x - Position.x;//キャラとの差を計算

			// Equal X positions match neither branch, so the velocity is left unchanged.
			if (diffX > 0) {


				GetComponent<Rigidbody2D>().velocity = transform.right * -1;//左


			} else if (diffX < 0) {


				GetComponent<Rigidbody2D>().velocity = transform.right * 1;//右
				
				
			}
		}

		
	}
}
