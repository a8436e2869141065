using UnityEngine;

public class Dead : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// Its own GameObject is destroyed as soon as it starts.
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
