using UnityEngine;
using UnityEngine.UI;

public class Teetmokutonend : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Hides the mokuton caption every frame while this component is enabled.
		GameObject.Find ("mokuton").GetComponent<Text> ().enabled = false;
	}
}
