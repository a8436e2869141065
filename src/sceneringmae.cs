using UnityEngine;
//リングに行く前の会話
public class sceneringmae : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Switches scene immediately on load.
        Application.LoadLevel("05.ringmae");
    

    }

}
