using UnityEngine;

/// <summary>
/// Removes its own object as soon as it starts.
/// </summary>
public class vellarexDead : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
        Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
