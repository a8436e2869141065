using UnityEngine;

public class makeriset : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// Resets makesuu to zero each time this object starts.
		PlayerPrefs.SetFloat ("makesuu", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
