/*
 * Every frame, enables the Text on the scene object named Textbonnba.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textbonnba : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textbonnba").GetComponent<Text> ().enabled = true;
	}
}
