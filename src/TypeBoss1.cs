using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Text is required because the coroutines write to it.
/// </summary>
[RequireComponent (typeof (Text))]
public class TypeBoss1 : MonoBehaviour {
    //The message
    public string msg = "Replace";
    
    //The delay before beginning typing
    public float startDelay = 3.0f;
    
    //The delay between each letter typed
    public float typeDelay = 0.01f;
    //The textMesh for putting message into
    Text textComp;
    
    // Use this for initialization
    void Start () {
        // The coroutine is started by name so it can be stopped by name.
        StartCoroutine("TypeIn");
    }
    
	void Update() {
		// textComp is set every frame; TypeIn's first write happens after startDelay, so it is set
		// by then.
		textComp = GetComponent<Text> ();
	}
    //Outputs the message in a type-in effect
    public IEnumerator TypeIn () {
        yield return new WaitForSeconds(startDelay);
        // Runs to i == msg.Length inclusive so the full string is shown; i = 0 shows an empty
        // string first.
        for (int i = 0; i <= msg.Length; i++) {
            textComp.text = msg.Substring(0, i);
            yield return new WaitForSeconds(typeDelay);
        }
    }
    
    //Outputs the message by removing characters one by one
    public IEnumerator TypeOff () {
        // Clears down to length 0; with typeDelay 0.01 each step lasts at least one frame.
        for (int i = msg.Length; i >= 0; i--) {
            textComp.text = msg.Substring(0, i);
            yield return new WaitForSeconds(typeDelay);
        }
    }
}
