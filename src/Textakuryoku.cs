using UnityEngine;
using UnityEngine.UI;

public class Textakuryoku : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Shows the Textakuryoku caption every frame while this component is enabled.
		GameObject.Find ("Textakuryoku").GetComponent<Text> ().enabled = true;
	}
}
