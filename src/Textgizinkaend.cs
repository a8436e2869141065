/*
 * Every frame, disables the Text on the scene object named Textgizinka.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textgizinkaend : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textgizinka").GetComponent<Text> ().enabled = false;
	}
}
