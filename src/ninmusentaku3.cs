/*
 * Destroys this object on Start once saved 'men' exceeds 2; default is 1.
 */
using UnityEngine;

public class ninmusentaku3 : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
			int men = PlayerPrefs.GetInt ("men", 1);
			if (men > 2) {
				Destroy (this.gameObject);
			}
		}
		
}
