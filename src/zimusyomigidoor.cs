/*
 * Counts time while enabled and hands control to tekitouzyo2 after 30 seconds, or after 10 seconds
 * once no Mono-tagged object remains, then disables itself.
 */
using UnityEngine;

public class zimusyomigidoor : MonoBehaviour {
	public float time = 0;
	public bool Enemy = false;
	public LayerMask enemyLayer;
	void Update () {

		if (GameObject.FindGameObjectWithTag ("Mono")) {
			Enemy = true;
		} else {
			Enemy = false;
		}

		time = time + Time.deltaTime;

		if (time >= 30 || !Enemy && time >= 10) {
			GetComponent<tekitouzyo2>().enabled = true;
			GetComponent<zimusyomigidoor>().enabled = false;
		}

	}
}
