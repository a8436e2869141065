using UnityEngine;

public class nomikaikieruaikawa : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		
		// The reverse of nomikaikieru: kept only when the saved character value is 2 or more.
		if(kyara < 2){
			
			Destroy(this.gameObject);
			
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
