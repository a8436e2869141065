using UnityEngine;
using UnityEngine.UI;

public class Texthowaitoend : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Hides the Texthowaito caption every frame while this component runs.
		GameObject.Find ("Texthowaito").GetComponent<Text> ().enabled = false;
	}
}
