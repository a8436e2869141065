using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides Textsyakushi every frame while this is active.
/// </summary>
public class Textshakushiend : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject.Find("Textsyakushi").GetComponent<Text>().enabled = false;
	}
}
