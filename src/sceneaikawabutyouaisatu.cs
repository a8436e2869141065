/*
 * StartPush picks the next scene from the saved men count, and Start records this route in kyara.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class sceneaikawabutyouaisatu : MonoBehaviour
{

    public void StartPush()
    {
        // A missing key reads as 1, taking the else branch.
        int men = PlayerPrefs.GetInt("men", 1);
        if (men > 1)
        {
             Application.LoadLevel("0-4.業務命令  (相川)");
        }
        else
        {
             Application.LoadLevel("0-3.部長挨拶 (相川)");
        }
        //選択3に飛ぶ
    }
    public void Start()
    {
        // Picking this boss stores kyara 0.
        PlayerPrefs.SetInt("kyara",0);
    }
}
