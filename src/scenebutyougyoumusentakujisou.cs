using UnityEngine;
using UnityEngine.SceneManagement;
//リングで自動的に出る
public class scenebutyougyoumusentakujisou : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, adding another copy of the ring scene each frame while this object
        // exists.
        Application.LoadLevelAdditive("05.ring");
    }
}
