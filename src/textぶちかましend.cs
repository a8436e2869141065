using UnityEngine;
using UnityEngine.UI;

public class textぶちかましend : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		// Hides the text again each frame; fails if no object named ぶちかまし is in the scene.
		GameObject.Find ("ぶちかまし").GetComponent <Text>().enabled = false;
	}
}
