/*
 * Every frame, enables the Text on the scene object named Textkonsin.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkonsin : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkonsin").GetComponent<Text> ().enabled = true;
	}
}
