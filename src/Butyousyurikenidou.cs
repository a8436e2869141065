using UnityEngine;

public class Butyousyurikenidou : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Velocity is reset every frame to 2 units/s along the local right axis, which follows
		// rotation, not scale.
		GetComponent<Rigidbody2D>().velocity = transform.right * 2;
	}
}
