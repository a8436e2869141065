/*
 * Every frame, enables the Text on the scene object named koku.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkoku : MonoBehaviour {

	void Update () {
		GameObject.Find ("koku").GetComponent<Text> ().enabled = true;
	}
}
