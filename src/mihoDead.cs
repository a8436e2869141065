using UnityEngine;

/// <summary>
/// Used on the object spawned on boss death. It removes itself right away and resets the saved
/// player health.
/// </summary>
public class mihoDead : MonoBehaviour
{

   // Use this for initialization
   void Start()
    {
        //オブジェクトを消す処理
        Destroy(gameObject);
        // This still runs after Destroy, since destruction happens at the end of the frame.
        PlayerPrefs.SetFloat("hpnow", 10000f);   //プレイヤーの体力を戻す処理
    }


}
