using UnityEngine;

public class twokaiheidou : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads the next floor additively on top of the current scene.
		Application.LoadLevelAdditive ("3.zimusyo2F");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
