using UnityEngine;

public class hukidashikeshi : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (gameObject.transform.FindChild ("ninnmu")) {
		}
		
		// Runs on the first frame, so the object is hidden right after it becomes active.
		gameObject.SetActive (false);

	}
}
