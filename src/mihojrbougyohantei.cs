/*
 * Rolls the junior mid-boss's guard and jump reactions whenever a player attack enters its
 * trigger. Update clears them again once mihojrDamage reports Bougyo or Jump. mihojrDamage polls
 * Bougyohantei and Jumphantei every frame to play its guard and jrkick animations, and the SA
 * state here comes from the mihojrugoki component found in Update.
 */
using UnityEngine;

public class mihojrbougyohantei : MonoBehaviour
{
    private mihojrugoki mihojrCtrl2; //プレイヤーのSAを認識してくれるやつ
    private mihojrDamage mihojrCtrl;　//中ボスのHPを認識してくれるやつ
    public bool Bougyohantei;        //中ボスが防御してるかどうかを認識するやつ
    public bool Jumphantei;          //中ボスがジャンプしてるかどうか認識するやつ

    // Update is called once per frame
    void Update()
    {
        //認識をしてる
        mihojrCtrl = FindObjectOfType<mihojrDamage>();
        if (mihojrCtrl.Bougyo)  
        {
            Bougyohantei = false;
        }
        if (mihojrCtrl.Jump)
        {
            Jumphantei = false;
        }
        mihojrCtrl2 = FindObjectOfType<mihojrugoki>();

    }


    void OnTriggerEnter2D(Collider2D collision)
    {
        
        // The int overload excludes the maximum, so randomize is 1 to 199. "Below 2" is a
        // one-in-199 chance.
        int randomize = Random.Range(1, 200); //プレイヤーが攻撃したときの確率を決めるやつ

        // プレイヤーが武器を装備してるときの判定
        if (collision.gameObject.tag == "Buki" && randomize < 2 && !mihojrCtrl2.SA || collision.gameObject.tag == "tyotto" && randomize < 2 && !mihojrCtrl2.SA || collision.gameObject.tag == "Tobidougu" && randomize > 47 && randomize < 50 && !mihojrCtrl2.SA)
        {
            // Both flags drop for Buki or tyotto rolling 1, or Tobidougu rolling 48 or 49, and
            // only when mihojrugoki reports no SA.
            Bougyohantei = false;
            Jumphantei = false;
            
        }


        // playerが防御してくるとき
        
        else if (collision.gameObject.tag == "Tobidougu" && randomize < 47 || collision.gameObject.tag == "tyotto" && randomize < 47)
        {
            // Otherwise a Tobidougu or tyotto roll below 47 sets jump, even under SA. ue, Buki and
            // all other rolls fall through to the guard branch below, which is skipped under SA.
            Jumphantei = true;
            
        }

        // PlayerのSA検知
        else if (!mihojrCtrl2.SA)
        {
            Bougyohantei = true;
        }


        //中ボスが踏んづけられる時
        if (collision.gameObject.tag == "ue" && mihojrCtrl.hp >= 1 && !mihojrCtrl2.SA && randomize < 3 && !mihojrCtrl.Bougyo)
        {
            // This ue check runs after the chain above and overrides its guard choice: a roll of 1
            // or 2 drops the guard if hp is at least 1 and the boss is not already guarding;
            // otherwise the guard goes up when neither side has SA.
            Bougyohantei = false;
        }
        else if (collision.gameObject.tag == "ue" && !mihojrCtrl2.SA && !mihojrCtrl.SA)
        {
            Bougyohantei = true;
        }

    }
}
