/*
 * Every frame, enables the Text on the scene object named Texthowaito.
 */
using UnityEngine;
using UnityEngine.UI;

public class Texthowaito : MonoBehaviour {

	void Update () {
		GameObject.Find ("Texthowaito").GetComponent<Text> ().enabled = true;
	}
}
