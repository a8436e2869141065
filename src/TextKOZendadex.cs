/*
 * Every frame, plays this object's KO animation once the scene's ZendadexDamage hp reaches zero or
 * below.
 */
using UnityEngine;

public class TextKOZendadex : MonoBehaviour {

	private ZendadexDamage Fujiidown;
	void Update () {
		
		Fujiidown = FindObjectOfType<ZendadexDamage> ();
		if (Fujiidown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("KO");
		}
	}

}
