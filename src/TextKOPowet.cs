/*
 * Every frame, plays this object's KO animation once the scene's Powetdamage hp reaches zero.
 */
using UnityEngine;

public class TextKOPowet : MonoBehaviour {
	
	private Powetdamage Powetdown;
	void Update () {
		
		Powetdown = FindObjectOfType<Powetdamage> ();
		if (Powetdown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("KO");
		}
	}
}
