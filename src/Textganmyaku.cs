/*
 * Every frame, enables the Text on the scene object named ganmyaku.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textganmyaku : MonoBehaviour {

	void Update () {
		GameObject.Find ("ganmyaku").GetComponent<Text> ().enabled = true;
	}
}
