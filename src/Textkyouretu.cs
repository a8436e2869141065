/*
 * Every frame, enables the Text on the scene object named Textkyouretu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkyouretu : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkyouretu").GetComponent<Text> ().enabled = true;
	}
}
