/*
 * Mirrors this object by negating localScale.x while a Player, Tobidougu or Buki collider stays in
 * its trigger, judged by the player's x relative to its own.
 */
using UnityEngine;

public class Butyousyurikenmuki : MonoBehaviour {
	private Transform player;
	private Vector2 Position;
	private bool facingRight = true;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerStay2D(Collider2D col){
		
		Position    = transform.position;
		float playerwalk = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;
		// Turns when playerwalk's sign matches facingRight, so facingRight ends true with the
		// player to the left; an offset of exactly 0 never turns it.
		if (col.tag == "Player" && playerwalk < 0 && !facingRight || 
				(col.tag == "Player" && playerwalk > 0 && facingRight || 
				 (col.tag == "Tobidougu" && playerwalk < 0 && !facingRight || 
				 (col.tag == "Tobidougu" && playerwalk > 0 && facingRight || 
				 (col.tag == "Buki" && playerwalk < 0 && !facingRight || 
				 col.tag == "Buki" && playerwalk > 0 && facingRight)))))			    
				{
					facingRight = !facingRight;
			Vector3 theScale = transform.localScale;
			theScale.x *= -1;
			transform.localScale = theScale;
				}

	}
}
