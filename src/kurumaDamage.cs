/*
 * When hit by an object with any of the seven listed tags, spawns a copy of the rocket body at
 * each contact point.
 */
using UnityEngine;

public class kurumaDamage : MonoBehaviour {
	
	public Rigidbody2D rocket;		
		void OnCollisionEnter2D(Collision2D collision){
			if (collision.gameObject.tag == "Buki"||
		    	collision.gameObject.tag == "tyotto"||
		    	collision.gameObject.tag == "Tobidougu"||
		    	collision.gameObject.tag == "yoko"||
		    	collision.gameObject.tag == "yokohidari"||
		    	collision.gameObject.tag == "ue"||
		    	collision.gameObject.tag == "shibire")
				
		{
			
			// One collision can report several contacts, so several copies may spawn at once, each
			// with zero rotation.
			foreach (ContactPoint2D contact in collision.contacts) {
				
				Instantiate (rocket, contact.point, Quaternion.Euler(new Vector3(0, 0, 0)));
			}
		}
	}
}
