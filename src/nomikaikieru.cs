using UnityEngine;

public class nomikaikieru : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int kyara = PlayerPrefs.GetInt ("kyara", 1);

		// Removed when the saved character value exceeds 1; the default of 1 keeps it.
		if(kyara > 1){
			
			Destroy(this.gameObject);
			
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
