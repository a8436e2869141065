/*
 * Every frame, enables the Text on the scene object named Textblue.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textblue : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textblue").GetComponent<Text> ().enabled = true;
	}
}
