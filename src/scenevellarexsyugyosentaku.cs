/*
 * StartPush always loads one fixed scene, without reading kyara or men.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//部長選択によってキャラが変わる
public class scenevellarexsyugyosentaku : MonoBehaviour
{

    public void StartPush()
    {
        Application.LoadLevel("0-4.業務命令 (谷口)");
       
        //選択4に飛ぶ
    }
}
