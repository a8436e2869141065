/*
 * Sets game time to zero every frame while active; StartPush hides the object, which stops that.
 */
using UnityEngine;

public class makimonoclose : MonoBehaviour {
	
	
	public void StartPush() {
		
		gameObject.SetActive(false);
		
		
	}

		void Update () {

			Time.timeScale = 0;
			
		}
}
