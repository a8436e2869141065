using UnityEngine;

public class kyaratouzyousetumeiaikawa : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int kaisu = PlayerPrefs.GetInt ("kyara", 1);
		// Removed once the saved character value exceeds 1; the default of 1 keeps it.
		if(kaisu > 1){
			Destroy(this.gameObject);
		}
	}


}
