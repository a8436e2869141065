using UnityEngine;

/// <summary>
/// Spawns the chosen character prefab at this object's position, using the saved "kyara" choice.
/// </summary>
public class kyratouzyou : MonoBehaviour
{
    public Rigidbody2D kyara1; //１キャラのプレファブを使用する
    public Rigidbody2D kyara2; //２キャラのプレファブを使用する

    //シーン遷移のときのキャラ表示
    void Start()
    {

        // A missing key gives 1. Any value below 2, including 0 or a negative, picks kyara1, and
        // every other value picks kyara2.
        int kyarapurefab = PlayerPrefs.GetInt("kyara", 1); //プレイヤープレファブの読み込み

        if (kyarapurefab < 2)　//１キャラなら
        {
            Instantiate(kyara1, transform.position, Quaternion.Euler(new Vector3(0, 0, 0)));　//そのキャラを表示する

        }

        else //２キャラなら
        {
            Instantiate(kyara2, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))); //そのキャラを表示する
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
