/*
 * Every frame, disables the Text on the scene object named Textkagebashiri.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textkagebashiriend : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		GameObject.Find ("Textkagebashiri").GetComponent<Text> ().enabled = false;
	}
}
