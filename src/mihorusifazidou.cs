using UnityEngine;

public class mihorusifazidou : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// Loads scene 09.mihorusifa as soon as this object starts.
		Application.LoadLevel ("09.mihorusifa");
	}
	

}
