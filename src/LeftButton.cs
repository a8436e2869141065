using UnityEngine;

    public class LeftButton : MonoBehaviour
    {
	public bool LButton;
	private vellarexkihon playerCtrl;
	private kihon playerCtrl2;
	void Update (){
		int kyaraNo = PlayerPrefs.GetInt("kyara",1);
		playerCtrl = FindObjectOfType<vellarexkihon>();
		playerCtrl2 = FindObjectOfType<kihon>();
		// kyara below 2 reads kihon, otherwise vellarexkihon; LButton is released whenever
		// Lefthandan is false.
		if (kyaraNo < 2 ) {
			if (!playerCtrl2.Lefthandan) {
				LButton = false;
			} }else{
			if (!playerCtrl.Lefthandan){
				LButton = false;
			}
		}
	}
	
	public void StartPush(){
		LButton = true;
	}
	
	public void StopPush (){
		LButton = false;
	}
	}
