using UnityEngine;

public class startButyou : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// startring plays once, when the object starts.
		Animator anim = GetComponent<Animator>();
		anim.Play ("startring");
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
