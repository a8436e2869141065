/*
 * Every frame, disables the Text on the scene object named kazadama.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkazadamaend : MonoBehaviour {

	void Update () {
		GameObject.Find ("kazadama").GetComponent<Text> ().enabled = false;
	}
}
