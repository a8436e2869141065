/*
 * StartPush loads one fixed scene by name, with no condition.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//キャラクターごとに業務命令が変わる
public class sceneaikawahissatu : MonoBehaviour
{

    public void StartPush()
    {

        Application.LoadLevel("01.syugyozyo (相川)hissatsu");
    }
}
