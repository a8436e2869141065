using UnityEngine;
using UnityEngine.UI;

public class Textkikourou : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Shows the object named Textkikorou every frame while this component runs.
		GameObject.Find ("Textkikorou").GetComponent<Text> ().enabled = true;
	}
}
