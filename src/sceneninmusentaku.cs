/*
 * StartPush loads the scene sceneninmu1 opens when men is above 1.
 */
using UnityEngine;
//任務選択
public class sceneninmusentaku : MonoBehaviour {

    public void StartPush()
    {
        Application.LoadLevel("0-5任務選択");
    }
}
