/*
 * On Start, sets saved 'men' to 4, whatever it held before.
 */
using UnityEngine;

public class mensusumi2modoru : MonoBehaviour {

	void Start () {

		int men = PlayerPrefs.GetInt ("men", 1);
		PlayerPrefs.SetInt ("men", 4);

	}
}
