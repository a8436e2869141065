using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides Textshakushi2 every frame while this is active.
/// </summary>
public class Textshakushi2end : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject.Find("Textshakushi2").GetComponent<Text>().enabled = false;
	}
}
