using UnityEngine;

public class startmiho : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Plays the intro spin once on load.
        Animator kaiten = GetComponent<Animator>();
        kaiten.Play("startring");

    }

    // Update is called once per frame
    void Update () {
	
	}
}
