using UnityEngine;

/// <summary>
/// Every frame, overwrites this body's velocity with two units along its right axis.
/// </summary>
public class vellarexstart : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
		GetComponent<Rigidbody2D> ().velocity = transform.right * 2;
	}

}
