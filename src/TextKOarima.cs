/*
 * Every frame, plays this object's KO animation once the scene's arimadamage hp reaches zero.
 */
using UnityEngine;

public class TextKOarima : MonoBehaviour {

	private arimadamage arimadown;
	void Update () {

		arimadown = FindObjectOfType<arimadamage> ();
		if (arimadown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("KO");
		}
	}

}
