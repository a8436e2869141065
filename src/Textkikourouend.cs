using UnityEngine;
using UnityEngine.UI;

public class Textkikourouend : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Hides the object named Textkikorou every frame while this component runs.
		GameObject.Find ("Textkikorou").GetComponent<Text> ().enabled = false;
	}
}
