using UnityEngine;

public class scenebossgo : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Switches scene immediately on load, so this object never stays.
        Application.LoadLevel("05.ringkaisi") ;
    }
}
