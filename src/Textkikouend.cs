using UnityEngine;
using UnityEngine.UI;

public class Textkikouend : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Hides the object named Textkiko each frame; it must exist and be active.
		GameObject.Find ("Textkiko").GetComponent<Text> ().enabled = false;
	}
}
