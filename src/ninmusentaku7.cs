using UnityEngine;

public class ninmusentaku7 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int men = PlayerPrefs.GetInt ("men", 1);
		// Removed from men 7 on; the default of 1 keeps it.
		if (men > 6) {
			Destroy (this.gameObject);
		}
	}
	
	
}
