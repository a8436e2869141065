/*
 * StartPush quits the application; the Editor ignores Application.Quit.
 */
using UnityEngine;

public class scenegameend : MonoBehaviour { 

    public void StartPush()
    { 
        Application.Quit();
    }
}
//ゲーム終了用
