/*
 * Every frame, enables the Text on the scene object named Textkyodaika.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkyodaika : MonoBehaviour {

	void Update () {
		GameObject.Find ("Textkyodaika").GetComponent<Text> ().enabled = true;
	}
}
