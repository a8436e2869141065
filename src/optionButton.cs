/*
 * StartPush clears all saved PlayerPrefs and plays an animation, then quits about two seconds
 * later. The second component destroys its object 2.5 seconds after it starts updating.
 */
using UnityEngine;
public class optionsebukuria : MonoBehaviour {
	public float time;
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if (time > 10002) {
			Application.Quit();
		}
		
	}
	public void StartPush () {
		PlayerPrefs.DeleteAll();
		Animator animator = GetComponent<Animator> ();
		animator.Play ( "kuriasimasita" );	
		// With time at 10000, Update passes the 10002 limit after about two more seconds of
		// accumulated time and quits.
		time = 10000;
	}
}

public class rusifabukikie : MonoBehaviour {
	
	private float  time;
	void Update () {
		time += Time.deltaTime;
		if (time >= 2.5f) {
			Destroy (gameObject);
		}
		
	}
}
