/*
 * Every frame, enables the Text on the scene object named Textkagebashiri.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkagebashiri : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkagebashiri").GetComponent<Text> ().enabled = true;
	}
}
