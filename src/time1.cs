using UnityEngine;

/// <summary>
/// Restores normal speed on start, undoing any slow motion a scene left behind, such as after the
/// boss's death.
/// </summary>
public class time1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
