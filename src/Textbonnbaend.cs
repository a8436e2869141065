/*
 * Every frame, disables the Text on the scene object named Textbonnba.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textbonnbaend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textbonnba").GetComponent<Text> ().enabled = false;
	}
}
