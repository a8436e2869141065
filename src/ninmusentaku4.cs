/*
 * Reads saved 'men' every frame and deactivates this object once it exceeds 3.
 */
using UnityEngine;

public class ninmusentaku4 : MonoBehaviour {

	void Update () {
		int men = PlayerPrefs.GetInt ("men", 1);
		if (men > 3) {

			gameObject.SetActive(false);

		}
	}
}
