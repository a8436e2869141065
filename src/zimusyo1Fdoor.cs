using UnityEngine;

/// <summary>
/// Plays the entrance door animation as soon as the object starts.
/// </summary>
public class zimusyo1Fdoor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Animator anim=GetComponent<Animator>();
		anim.Play ("やくざ事務所入口ドア");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
