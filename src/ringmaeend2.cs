using UnityEngine;

public class ringmaeend2 : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Loads the ring scene immediately on start.
		Application.LoadLevel ("05.ring");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
