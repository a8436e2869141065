/*
 * Every frame, disables the Text on the scene object named koku.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkokuend : MonoBehaviour {

	void Update () {
		GameObject.Find ("koku").GetComponent<Text> ().enabled = false;		
	}
}
