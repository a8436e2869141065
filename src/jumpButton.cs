using UnityEngine;

/// <summary>
/// Jump button for characters with kyara &gt; 1; StartPush sets it and it is released once
/// vellarexkihon reports Jumphandan false.
/// </summary>
public class jumpButton : MonoBehaviour
{
    public bool JumpButton;

    private vellarexkihon playerCtrl;

    void Update()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        playerCtrl = FindObjectOfType<vellarexkihon>();
        if (kyara > 1 && !playerCtrl.Jumphandan)
        {
            JumpButton = false;
        }
    }




    public void StartPush()
    {
        JumpButton = true;
    }


}
