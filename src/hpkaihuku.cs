using UnityEngine;

public class hpkaihuku : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Sets the saved current hp to 7000 every time this object starts.
		PlayerPrefs.SetFloat ("hpnow", 7000);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
