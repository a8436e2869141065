using UnityEngine;
using UnityEngine.UI;

public class Textbyakubiend : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the Textbyakubi caption every frame; the paired script writes the opposite value.
		GameObject.Find ("Textbyakubi").GetComponent<Text> ().enabled = false;
	}
}
