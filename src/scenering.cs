/*
 * StartPush resets saved hpnow to 7000 before loading the 05.ring scene.
 */
using UnityEngine;

//リングのScene
public class scenering : MonoBehaviour
{

    public void StartPush()
    {
        PlayerPrefs.SetFloat("hpnow", 7000);//7000=hpの最大値
        Application.LoadLevel("05.ring");
    }
}
