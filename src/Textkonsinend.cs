/*
 * Every frame, disables the Text on the scene object named Textkonsin.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkonsinend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkonsin").GetComponent<Text> ().enabled = false;
	}
}
