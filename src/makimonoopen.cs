/*
 * StartPush shows the child Panel, and also the child 'himitu 1' once saved 'men' exceeds 3;
 * Update keeps game time at normal speed.
 */
using UnityEngine;

public class makimonoopen : MonoBehaviour {
	
	
	public void StartPush() {
		
		gameObject.transform.FindChild ("Panel").gameObject.SetActive (true);

		int men = PlayerPrefs.GetInt ("men", 1);
		if(men > 3){

			gameObject.transform.FindChild ("himitu 1").gameObject.SetActive (true);
		}


	}

	void Update () {
		Time.timeScale = 1;
		
	}

}
