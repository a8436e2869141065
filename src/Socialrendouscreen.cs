/*
 * Captures a screenshot and, after a one-second wait, passes it with a fixed message and link to
 * SocialConnector.Share; OnPushShare starts this as a coroutine.
 */
using System.Collections;
using UnityEngine;

public class Socialrendouscreen : MonoBehaviour {

	public void OnPushShare () {
		StartCoroutine(Share());
	}
	IEnumerator Share () {

		Application.CaptureScreenshot("screenshot.png");
		yield return new WaitForSeconds(1.0f);
		string path = string.Empty;

		// On iOS and Android the file is read from persistentDataPath; elsewhere the bare relative
		// name is used.
		switch (Application.platform){
			case RuntimePlatform.IPhonePlayer:
				path = Application.persistentDataPath + "/screenshot.png";
			break;
			case RuntimePlatform.Android:
				path = Application.persistentDataPath + "/screenshot.png";
			break;
			default :
				path = "screenshot.png";
			break;
		}
		SocialConnector.Share ("Android２Dアクションゲーム「サラリーマン忍者」君は８人の敵を倒せるか！！", "http://game-site.example/ninja", path);
	}

}
