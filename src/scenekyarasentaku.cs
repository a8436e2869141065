/*
 * StartPush loads the character selection scene, 0-2.キャラ選択, unconditionally.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//キャラクター選択する
public class scenekyarasentaku : MonoBehaviour
{

    public void StartPush()
    {
        Application.LoadLevel("0-2.キャラ選択");
    }
}
