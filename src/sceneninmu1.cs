/*
 * StartPush branches on saved men, missing counting as 1: above 1 opens 0-5任務選択, else another
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//任務の回数によってScene分岐
public class sceneninmu1 : MonoBehaviour
{

    public void StartPush()
    {
        int men = PlayerPrefs.GetInt("men", 1);
        if (men > 1)
        {
            Application.LoadLevel("0-5任務選択");
        }
        else
        {
             Application.LoadLevel("01.初業務命令");
        }
    }
}
