using UnityEngine;

public class startmiho : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Plays the intro once on load.
        Animator anim = GetComponent<Animator>();
        anim.Play("startring");

    }

    // Update is called once per frame
    void Update () {
	
	}
}
