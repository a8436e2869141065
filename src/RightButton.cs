using UnityEngine;

public class RightButton : MonoBehaviour {
	public bool RButton;
	private vellarexkihon playerCtrl;
	private kihon playerCtrl2;
	
	void Update (){
		int kyaraNo = PlayerPrefs.GetInt("kyara",1);
		playerCtrl = FindObjectOfType<vellarexkihon>();
		playerCtrl2 = FindObjectOfType<kihon>();
		// kyara below 2 reads kihon, otherwise vellarexkihon; RButton is released whenever
		// Righthandan is false.
		if (kyaraNo < 2) {
			if (!playerCtrl2.Righthandan) {
				RButton = false;
			}}else{
			if (!playerCtrl.Righthandan){
				RButton = false;
			}
		}
	}
	
	public void StartPush(){
		RButton = true;
	}
	
	public void StopPush (){
		RButton = false;
	}
}
