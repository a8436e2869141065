/*
 * Every frame, disables the Text on the scene object named Textblue.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textblueend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textblue").GetComponent<Text> ().enabled = false;
	}
}
