using UnityEngine;
using UnityEngine.UI;

public class Textkikou : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Shows the object named Textkiko every frame while this component is enabled.
		GameObject.Find ("Textkiko").GetComponent<Text> ().enabled = true;
	}
}
