using UnityEngine;

public class Boss1Dead : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Destroy takes effect at the end of the frame, so the save below still runs.
        Destroy (gameObject);
		// Stores 7000 as the saved current hp on boss defeat.
		PlayerPrefs.SetFloat ("hpnow",7000f);
    }
}
