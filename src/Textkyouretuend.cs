/*
 * Every frame, disables the Text on the scene object named Textkyouretu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkyouretuend : MonoBehaviour {
	
	void Update () {
		GameObject.Find ("Textkyouretu").GetComponent<Text> ().enabled = false;
	}
}
