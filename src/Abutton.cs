using UnityEngine;

/// <summary>
/// Clears the kick input for characters with kyara &gt; 1 once vellarexkihon reports Kickhandan
/// false.
/// </summary>
public class Abutton : MonoBehaviour
{
    public bool KickButton;

    private vellarexkihon playerCtrl;

    void Update()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        // A vellarexkihon object must exist, or this throws.
        playerCtrl = FindObjectOfType<vellarexkihon>();
        if (kyara > 1 && !playerCtrl.Kickhandan)
        {
            KickButton = false;
        }
    }




    public void StartPush()
    {
        KickButton = true;
    }


}
