using UnityEngine;
using UnityEngine.UI;

public class hatakeyamahp0 : MonoBehaviour {

	private hatakeyamaDamage hatakeyamadown;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		hatakeyamadown = FindObjectOfType<hatakeyamaDamage> ();
		
		// Polled every frame; "endring" is played while hp is zero or below.
		if (hatakeyamadown.hp <= 0) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("endring");
		}
	}
}
