using UnityEngine;
using UnityEngine.UI;

public class endfujiihp0 : MonoBehaviour {

	private ZendadexDamage Fujiidown;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Fujiidown = FindObjectOfType<ZendadexDamage> ();

		// Polled every frame, so the ending plays as soon as hp reaches zero or below.
		if (Fujiidown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("endBoss1");
		}
	}
}
