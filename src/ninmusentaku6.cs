using UnityEngine;

public class ninmusentaku6 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int men = PlayerPrefs.GetInt ("men", 1);
		// Removed from men 6 on; the default of 1 keeps it.
		if (men > 5) {
			Destroy (this.gameObject);
		}
	}
	
	
}
