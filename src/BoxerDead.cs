using UnityEngine;

/// <summary>
/// Removes its object on the first frame and stores hpnow as 7000.
/// </summary>
public class BoxerDead : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Destroy(gameObject);
        PlayerPrefs.SetFloat("hpnow", 7000f);
    }
}
