using UnityEngine;

public class maketesimatta : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int makekai = PlayerPrefs.GetInt ("makesuu", 0);
		// Caps at 2: 0 becomes 1, 1 becomes 2, and higher values stay unchanged.
		if(makekai < 1){
			PlayerPrefs.SetInt("makesuu", 1);
		}
		else if (makekai > 0 && makekai < 2) {
			PlayerPrefs.SetInt("makesuu", 2);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
