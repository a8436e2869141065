using UnityEngine;

public class startring : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		// Starts the intro state once, when the object starts.
		Animator anim = GetComponent<Animator> ();
		anim.Play ("startring");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}	
}
