using UnityEngine;

public class koukokurisetto : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
			// Clears the flag so koukoku shows icon ads again on its next Awake.
			PlayerPrefs.SetInt("koukoku",0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
