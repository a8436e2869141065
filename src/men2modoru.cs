/*
 * On Start, lowers saved 'men' by 2 when above 2, so 5 becomes 3.
 */
using UnityEngine;

public class men2modoru : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int men = PlayerPrefs.GetInt ("men", 1);
		if (men > 2) {

			PlayerPrefs.SetInt ("men", (men - 2));
		}
	}
}
