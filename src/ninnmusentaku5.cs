/*
 * Destroys this object from Update as soon as saved 'men' exceeds 3.
 */
using UnityEngine;

public class ninnmusentaku5 : MonoBehaviour {

		void Update () {
			int men = PlayerPrefs.GetInt ("men", 1);
			if (men > 3) {
				Destroy (this.gameObject);
			}
		}
}
