using UnityEngine;

/// <summary>
/// Guard button: held from StartPush until StopPush.
/// </summary>
public class UnderButton : MonoBehaviour {
	public bool UnButton;
	
	public void StartPush(){
		UnButton = true;
	}
	
	public void StopPush (){
		UnButton = false;
	}
}
