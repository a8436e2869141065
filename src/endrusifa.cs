using UnityEngine;
using UnityEngine.UI;

public class endrusifa : MonoBehaviour {
	private rusifadamage rusifadown;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rusifadown = FindObjectOfType<rusifadamage> ();
		
		// Polled every frame, so the trigger is set again each frame while hp stays at or below 1.
		if (rusifadown.hp <= 1) {
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger("rusifaend");
		}
	}
}
