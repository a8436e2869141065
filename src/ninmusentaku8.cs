using UnityEngine;

public class ninmusentaku8 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int men = PlayerPrefs.GetInt ("men", 1);
		// Removed from men 8 on; the default of 1 keeps it.
		if (men > 7) {
			Destroy (this.gameObject);
		}
	}
	
	
}
