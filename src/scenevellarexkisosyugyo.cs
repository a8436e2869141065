/*
 * StartPush always loads a single named scene, reading no saved values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//キャラクターごとに業務命令が変わる
public class scenevellarexkisosyugyo : MonoBehaviour
{

    public void StartPush()
    {

        Application.LoadLevel("01.syugyozyo(谷口)");
    }
}
