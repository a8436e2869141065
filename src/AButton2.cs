/*
 * Kick input for kyara below 2: StartPush sets KickButton, and Update clears it each frame that
 * kihon reports Kickhandan false.
 */
using UnityEngine;

public class AButton2 : MonoBehaviour
{
    public bool KickButton;

    private kihon playerCtrl2;

    void Update()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        playerCtrl2 = FindObjectOfType<kihon>();
        if (kyara < 2 && !playerCtrl2.Kickhandan)
        {
            KickButton = false;
        }
    }




    public void StartPush()
    {
        KickButton = true;
    }


}
