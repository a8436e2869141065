using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows Textkaton every frame while this is active.
/// </summary>
public class Textkaton : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject.Find("Textkaton").GetComponent<Text>().enabled = true;
	}
}
