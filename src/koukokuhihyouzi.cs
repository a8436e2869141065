/*
 * On Start, registers, starts and shows a three-icon ad row at the bottom centre and keeps the
 * view ID that show returns; Update then hides that view.
 */
using UnityEngine;

public class koukokuhihyouzi : MonoBehaviour {
		
	private const string IMOBILE_ICON_PID = "IMOBILE_PUBLISHER_ID";
		private const string IMOBILE_ICON_MID = "IMOBILE_MEDIA_ID";
		private const string IMOBILE_ICON_SID = "IMOBILE_SPOT_ID";
		/// <summary>
		/// Set in Start, which Unity runs before the first Update, so Update always receives the
		/// returned handle.
		/// </summary>
		private int adViewId;
	void Start () {
		
		
		// imobile設定
		IMobileSdkAdsUnityPlugin.registerInline(IMOBILE_ICON_PID, IMOBILE_ICON_MID, IMOBILE_ICON_SID);
		IMobileSdkAdsUnityPlugin.start(IMOBILE_ICON_SID);
		
		// アイコン広告用
		IMobileIconParams iconParams = new IMobileIconParams();
		iconParams.iconNumber = 3; // 表示する広告の数
		// アイコン広告表示
		adViewId = IMobileSdkAdsUnityPlugin.show(IMOBILE_ICON_SID, IMobileSdkAdsUnityPlugin.AdType.Horizontal, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Bottom,
		                                         iconParams);
	

	}

		// Update is called once per frame
	void Update () {
		// Called every frame rather than once, so the view is kept hidden for as long as this
		// object stays active.
		IMobileSdkAdsUnityPlugin.setVisibility (adViewId, false);
	}
}
