/*
 * Destroys this object from Update while saved 'men' is below 4; default 1 destroys it.
 */
using UnityEngine;

public class ninnmusentaku5izyou : MonoBehaviour {

	void Update () {
		int men = PlayerPrefs.GetInt ("men", 1);
		if (men < 4) {
			Destroy (this.gameObject);
		}
	}
}
