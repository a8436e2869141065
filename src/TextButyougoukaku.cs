/*
 * Every frame, plays this object's KO animation once the scene's ButyouDamage hp falls below 5000.
 */
using UnityEngine;

public class TextButyougoukaku : MonoBehaviour {
	private ButyouDamage Butyoudown;

	void Update () {
		Butyoudown = FindObjectOfType<ButyouDamage>();
		if(Butyoudown.hp < 5000f){
			Animator anim = GetComponent<Animator>();
			anim.Play ("KO");
		}
	}
}
