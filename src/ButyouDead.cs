using UnityEngine;

public class ButyouDead : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Destroy is deferred to the end of the frame, so the following line still runs.
		Destroy (gameObject);
		PlayerPrefs.SetFloat ("hpnow", 7000);
	}
}
