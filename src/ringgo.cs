using UnityEngine;

public class ringgo : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		// Switches scene as soon as this object starts, so the object only needs to be enabled.
		Application.LoadLevel ("05.ringgo");

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
