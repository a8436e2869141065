using UnityEngine;
using UnityEngine.UI;

public class endmusicbutyou : MonoBehaviour {

	private ButyouDamage Butyoudown;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Butyoudown = FindObjectOfType<ButyouDamage> ();
		
		// The test includes 5000, so at exactly 5000 this trigger fires while endbutyou's
		// animation does not.
		if (Butyoudown.hp <= 5000) {
			Animator anim = GetComponent<Animator> ();
			anim.SetTrigger("endmusic");
		}
	}
}
