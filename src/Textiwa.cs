using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows Textiwa every frame while this is active.
/// </summary>
public class Textiwa : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject.Find("Textiwa").GetComponent<Text>().enabled = true;
	}
}
