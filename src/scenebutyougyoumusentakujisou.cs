using UnityEngine;
using UnityEngine.SceneManagement;
//リングで自動的に出る
public class scenebutyougyoumusentakujisou : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Application.LoadLevelAdditive("05.ring");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
