/*
 * Destroys this object on Start when saved 'kyara' is below 2; default is 1.
 */
using UnityEngine;

public class kyarasentakusetumeivellarex : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		if(kyara < 2){
			Destroy(this.gameObject);
		}
	}
}
