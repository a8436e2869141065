/*
 * Destroys this object on Start when saved 'kyara' exceeds 1; default 1 keeps it.
 */
using UnityEngine;

public class kyaratouzyousetumeiaikawa : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		if(kyara > 1){
			Destroy(this.gameObject);
		}
	}


}
