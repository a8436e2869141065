/*
 * Every frame, disables the Text on the scene object named Textakuryoku.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textakuryokuend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textakuryoku").GetComponent<Text> ().enabled = false;
	}
}
