using UnityEngine;
using UnityEngine.UI;

public class endbutyou : MonoBehaviour {

	private ButyouDamage Butyoudown;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Butyoudown = FindObjectOfType<ButyouDamage> ();

		// Polled every frame; the ending plays only once hp is below 5000, not at exactly 5000.
		if (Butyoudown.hp < 5000) {
			Animator anim = GetComponent<Animator> ();
			anim.Play ("endButyou");
		}
	}
}
