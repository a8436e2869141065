using UnityEngine;
using UnityEngine.SceneManagement;
public class scenevellarexbutyouaisatu : MonoBehaviour
{
    public void StartPush()
    {
        // Without a saved value men defaults to 1, which goes to the greeting scene. Above 1 it
        // skips straight to orders.
        int men = PlayerPrefs.GetInt("men", 1);
        if(men > 1)
        {
             Application.LoadLevel("0-4.業務命令 (谷口)");
        }
        else
        {
             Application.LoadLevel("0-3.部長挨拶 (谷口)");
          }
        //選択3に飛ぶ
    }
    public void Start()
    {
        // Stores kyara 2, which the selection scene reads as this route (2 or more).
        PlayerPrefs.SetInt("kyara", 2);
    }

}
