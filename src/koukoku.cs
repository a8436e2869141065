/*
 * On Awake, registers, starts and shows a row of three icon ads at the bottom centre through the
 * ad plugin, but only while the saved 'koukoku' flag is below 1; afterwards the flag is set to 1,
 * so later loads skip the ads until it is set back to 0.
 */
using UnityEngine;

public class koukoku : MonoBehaviour {
	
	private const string IMOBILE_ICON_PID = "IMOBILE_PUBLISHER_ID";
	private const string IMOBILE_ICON_MID = "IMOBILE_MEDIA_ID";
	private const string IMOBILE_ICON_SID = "IMOBILE_SPOT_ID";
	
	void Awake ()
	{
		int kaisu = PlayerPrefs.GetInt ("koukoku", 0);
		// A missing key reads as 0, so the first run shows the ads.
		if (kaisu < 1) {

		// imobile設定
		IMobileSdkAdsUnityPlugin.registerInline(IMOBILE_ICON_PID, IMOBILE_ICON_MID, IMOBILE_ICON_SID);
		IMobileSdkAdsUnityPlugin.start(IMOBILE_ICON_SID);
		
		// アイコン広告用
		IMobileIconParams iconParams = new IMobileIconParams();
		iconParams.iconNumber = 3; // 表示する広告の数
		
		// アイコン広告表示
		IMobileSdkAdsUnityPlugin.show(IMOBILE_ICON_SID, IMobileSdkAdsUnityPlugin.AdType.Horizontal, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Bottom,
		                              iconParams);
		PlayerPrefs.SetInt("koukoku",1);
		}
	}

}	
