/*
 * Punch input for kyara below 2: StartPush sets PunchButton2, and Update clears it each frame that
 * kihon reports Punchhandan false.
 */
using UnityEngine;

public class BButton2 : MonoBehaviour
{
    public bool PunchButton2;

    private kihon playerCtrl2;

    void Update()
    {

        int kyara = PlayerPrefs.GetInt("kyara", 1);
        playerCtrl2 = FindObjectOfType<kihon>();
        if (kyara < 2 && !playerCtrl2.Punchhandan)
        {
            PunchButton2 = false;
        }
    }




    public void StartPush()
    {


        PunchButton2 = true;

    }


}
