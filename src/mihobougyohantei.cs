/*
 * Decides the mid-boss's guard and jump reactions when player attacks enter its trigger, rolling a
 * number from 1 to 199 for each entry. mihoDamage polls Bougyohantei and Jumphantei every frame,
 * and this component's Update clears each flag once mihoDamage reports the matching Bougyo or
 * Jump.
 */
using UnityEngine;

public class mihobougyohantei : MonoBehaviour
{
    private mihougoki mihoCtrl2;
    private mihoDamage mihoCtrl;
    public bool Bougyohantei; 
    public bool Jumphantei;

    void Update()
    {
        mihoCtrl = FindObjectOfType<mihoDamage>();
        //中ボスの防御&ジャンプを認知してくれる処理
        if (mihoCtrl.Bougyo)
        {
            Bougyohantei = false;
        }
        if (mihoCtrl.Jump)
        {
            Jumphantei = false;
        }
        mihoCtrl2 = FindObjectOfType<mihougoki>();
    }


    void OnTriggerEnter2D(Collider2D collision)
    {
       // Buki or tyotto rolling 1 or 2, or Tobidougu rolling 48 or 49, drops both flags without
       // SA. Tobidougu or tyotto below 47 otherwise sets jump; any other entry raises the guard
       // unless mihougoki reports SA.
       int randomize = Random.Range(1, 200); //攻撃をランダムにしてくれる

        // プレイヤーが攻撃した時
        if (collision.gameObject.tag == "Buki" && randomize < 3 && !mihoCtrl2.SA || collision.gameObject.tag == "tyotto" && randomize < 3 && !mihoCtrl2.SA || collision.gameObject.tag == "Tobidougu" && randomize > 47 && randomize < 50 && !mihoCtrl2.SA)
        {
            Bougyohantei = false;
            Jumphantei = false;

        }


        // プレイヤーがジャンプした時
        
        else if (collision.gameObject.tag == "Tobidougu" && randomize < 47 || collision.gameObject.tag == "tyotto" && randomize < 47)
        {
            Jumphantei = true;

        }

        // プレイヤーが攻撃しそうなとき
        else if (!mihoCtrl2.SA)
        {
            Bougyohantei = true;
        }


        //プレイヤーの攻撃をランダムにする
        if (collision.gameObject.tag == "ue" && mihoCtrl.hp >= 1 && !mihoCtrl2.SA && randomize < 3 && !mihoCtrl.Bougyo)
        {
            Bougyohantei = false;
        }
        else if (collision.gameObject.tag == "ue" && !mihoCtrl2.SA && !mihoCtrl.SA)
        {
            Bougyohantei = true;
        }

    }
}
