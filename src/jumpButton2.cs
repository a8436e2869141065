using UnityEngine;

/// <summary>
/// Jump button for the kyara &lt; 2 character; StartPush sets it and it is released once kihon
/// reports Jumphandan false.
/// </summary>
public class jumpButton2 : MonoBehaviour
{
    public bool JumpButton;

    private kihon playerCtrl2;

    void Update()
    {
        int kyara = PlayerPrefs.GetInt("kyara", 1);
        playerCtrl2 = FindObjectOfType<kihon>();
        if (kyara < 2 && !playerCtrl2.Jumphandan)
        {
            JumpButton = false;
        }
    }




    public void StartPush()
    {
        JumpButton = true;
    }


}
