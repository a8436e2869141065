/*
 * Every frame, disables the Text on the scene object named Textkyodaika.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkyodaikaend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkyodaika").GetComponent<Text> ().enabled = false;
	}
}
