/*
 * StartPush loads the scene named 02.zimusyo1F, with no checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//相川ルートのスタート
public class sceneaikawastart : MonoBehaviour
{

    public void StartPush()
    {

        Application.LoadLevel("02.zimusyo1F");
    }
}
