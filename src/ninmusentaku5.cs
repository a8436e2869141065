using UnityEngine;

public class ninmusentaku5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int men = PlayerPrefs.GetInt ("men", 1);
		// Removed from men 5 on; the default of 1 keeps it.
		if (men > 4) {
			Destroy (this.gameObject);
		}
	}
	
	
}
