/*
 * Every frame, enables the Text on the scene object named Textbyakubi.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textbyakubi : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		GameObject.Find ("Textbyakubi").GetComponent<Text> ().enabled = true;
	}
}
