/*
 * StartPush reads kyara, where missing means 1: below 2 loads one order scene, 2 or more another.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//部長選択によってキャラが変わる
public class sceneaikawasyugyosentaku : MonoBehaviour
{

    public void StartPush()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        if (kyara < 2)
        {
             Application.LoadLevel("0-4.業務命令  (相川)");
         }
        else
        {
             Application.LoadLevel("0-4.業務命令 (谷口)");
         }
        //選択4に飛ぶ
    }
}
