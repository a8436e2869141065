/*
 * Turns the boss by mirroring its x scale while a Player, Tobidougu or Buki collider stays in its
 * trigger, comparing the tagged Player's x with its own.
 */
using UnityEngine;

public class Boss1aidle : MonoBehaviour {

	private bool facingRight = true;
	private Vector2 Position;
	private Transform player;

	// Use this for initialization
	void Start () {

		
	}
	

	void OnTriggerStay2D(Collider2D col)
	{



		Position = transform.position;


		float targetx = GameObject.FindGameObjectWithTag ("Player").transform.position.x - Position.x;
		


		// It flips when the player is to the right and facingRight is true, or to the left and
		// facingRight is false; a targetx of exactly 0 never flips.
		if (col.tag == "Player" && targetx < 0f && !facingRight || (col.tag == "Player" && targetx > 0f && facingRight)
			|| (col.tag == "Tobidougu" && targetx < 0f && !facingRight)
			|| (col.tag == "Tobidougu" && targetx > 0f && facingRight)
			|| (col.tag == "Buki" && targetx < 0f && !facingRight)
			|| (col.tag == "Buki" && targetx > 0f && facingRight)
		)
		{
			facingRight = !facingRight;

			// 現在のローカルスケールを取得
			Vector3 scale = transform.localScale;
			// X軸のスケール値を反転
			scale.x *= -1;
			// ゲームオブジェクトにスケールを設定
			transform.localScale = scale;
		}


	}

}
