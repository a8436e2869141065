/*
 * Every frame, enables the Text on the scene object named Textgizinka.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textgizinka : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textgizinka").GetComponent<Text> ().enabled = true;
	}
}
