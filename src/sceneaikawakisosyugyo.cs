/*
 * Calling StartPush always loads the same single scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//キャラクターごとに業務命令が変わる
public class sceneaikawakisosyugyo : MonoBehaviour
{

    public void StartPush()
    { 

        Application.LoadLevel("01.syugyozyo  (相川)");
    }
}
