/*
 * Every frame, looks up the scene's hatakeyamaDamage and plays this object's KO animation once its
 * hp is zero or below.
 */
using UnityEngine;

public class TextKOhatakeyama : MonoBehaviour {

	private hatakeyamaDamage hatakeyamadown;
	void Update () {
		
		hatakeyamadown = FindObjectOfType<hatakeyamaDamage> ();
		if (hatakeyamadown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("KO");
		}
	}

}
