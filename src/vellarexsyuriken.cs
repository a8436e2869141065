/*
 * Destroys this object 0.85 seconds after its first update, or when any collision contact ends.
 */
using UnityEngine;

public class vellarexsyuriken : MonoBehaviour {

	float time;

	void Update () {
		time = time + Time.deltaTime;
		if (time >= 0.85f) {
			Destroy (gameObject);
		}
	}

	void OnCollisionExit2D(Collision2D col){
		Destroy (gameObject);
	}
}
