/*
 * StartPush loads the 05.ringmae scene directly, with no checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//谷口ルートのスタート
public class scenevellarexstart : MonoBehaviour
{
    public void StartPush()
    {

        Application.LoadLevel("05.ringmae");
    }
}
