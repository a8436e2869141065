using UnityEngine;

public class ninmusentaku2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int men = PlayerPrefs.GetInt ("men", 1);
		// Removed from men 2 on; the default of 1 keeps it.
		if (men > 1) {
			Destroy (this.gameObject);
		}
	}

}
