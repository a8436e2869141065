using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides Textiwa every frame while this is active.
/// </summary>
public class Textiwaend : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject.Find("Textiwa").GetComponent<Text>().enabled = false;
	}
}
