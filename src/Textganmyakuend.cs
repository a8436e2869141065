/*
 * Every frame, disables the Text on the scene object named ganmyaku.
 */
using UnityEngine;
using UnityEngine.UI;
public class Textganmyakuend : MonoBehaviour {

	void Update () {
		GameObject.Find ("ganmyaku").GetComponent<Text> ().enabled = false;
	}
}
