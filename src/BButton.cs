using UnityEngine;

/// <summary>
/// Punch button for characters with kyara &gt; 1; the flag stays true until vellarexkihon's
/// Punchhandan is false.
/// </summary>
public class BButton : MonoBehaviour
{
    public bool PunchButton;

    private vellarexkihon playerCtrl;

    void Update()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        // FindObjectOfType runs every frame; a missing vellarexkihon throws below.
        playerCtrl = FindObjectOfType<vellarexkihon>();
        if (kyara > 1 && !playerCtrl.Punchhandan)
        {
            PunchButton = false;
        }
    }




    public void StartPush()
    {

        PunchButton = true;
    }


}
