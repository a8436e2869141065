/*
 * Every frame, enables the Text on the scene object named kazadama.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkazadama : MonoBehaviour {

	void Update () {
		GameObject.Find ("kazadama").GetComponent<Text> ().enabled = true;
	}
}
