/*
 * Every frame, puts the camera one unit right of the Player-tagged object at y 0, z -10, with x
 * clamped to 0 through 184.
 */
using UnityEngine;

public class tuisekicamera : MonoBehaviour {

	public Transform player;
	void Update () {
		transform.position = new Vector3 (GameObject.FindGameObjectWithTag("Player").transform.position.x + 1,0,-10); 
		
		if (transform.position.x < 0f) {
			transform.position = new Vector3 (0,0,-10);
		}
		if (transform.position.x >= 184f) {
			transform.position = new Vector3 (184f,0,-10); 
		}
	}
}
