/*
 * Runs the junior mid-boss. Each frame it reads mihojrbougyohantei's guard and jump flags, plays
 * the guard or jrkick animation, and sets Bougyo and Jump, which that component reads back to
 * clear the flags. Contact with the player's attack tags lowers hp every physics step (Buki,
 * tyotto, ue) or once per entry (Tobidougu), redraws the health bar, pushes the boss sideways or
 * upward, and spawns a hit or guard effect chosen by Bougyo. Hit animations on entry depend on
 * accumulated contact time, and hp at or below zero sets Dead every frame.
 */
using UnityEngine;

public class mihojrDamage : MonoBehaviour
{
    public Rigidbody2D rocket; //box単体を生成するのに必要なやつ
    public Rigidbody2D rocket2; //box＋防御時に生成するのに必要なやつ
    private SpriteRenderer healthBar;  //hpの枠生成
    private Vector3 healthScale;　　　　//hpの枠生成
    /// <summary>
    /// hp starts equal to Maxhp, and the bar width is healthScale.x * hp / Maxhp.
    /// </summary>
    public float hp = 5000f;            //中ボスのhp
    public float Maxhp = 5000f;         //これを使ってhpゲージを作る
    /// <summary>
    /// Subtracted on every physics step of contact with Buki, tyotto or ue, so a longer touch costs
    /// more.
    /// </summary>
    public float BukiDamage = 10f;      //普通の技で喰らうダメージ　**10なってるのは気にしない
    public float TobidouguDamage = 20f; //飛び道具で喰らうダメージ　**同上
    public bool Jump;                    // ジャンプ技のbool
    public bool SA;                    // saのbool
    private mihojrbougyohantei Bougyohantei; //中ボスの防御蹴り判定スクリプト
    /// <summary>
    /// Contact seconds with Buki, tyotto or ue. It rises only in OnCollisionStay2D and is reset
    /// only in OnCollisionEnter2D.
    /// </summary>
    public float time;                   // 技を連発できない防止
    public float time2;                  // ボスを倒した後の
    public float yoko = 600f;　　　　　　//中ボスに触れたときくるやつの力入れ
    public float ue = 200f;　　　　　　　　//同上
    public bool Bougyo = true;           //中ボスが防御してるかどうか
    public float time3 = 0f;             //can_damage解除したからつかわんやん
    // Use this for initialization
    void Start()
    {
        // Requires an object named HealthBarmihojr with a SpriteRenderer in the scene at start.
        healthBar = GameObject.Find("HealthBarmihojr").GetComponent<SpriteRenderer>(); //枠を生成
        healthScale = healthBar.transform.localScale;
    }

    void Update()
    {
        
        // 防御判定を認知してくれる処理
        Bougyohantei = FindObjectOfType<mihojrbougyohantei>();

        //防御してくれる
        if (Bougyohantei.Bougyohantei)
        {
            Animator animator = GetComponent<Animator>();
            // Play is called on every frame the flag is true; Bougyo then lets mihojrbougyohantei
            // clear it.
            animator.Play("mihojrbougyo");
            Bougyo = true;
            
        
        }
        else
        {
            Bougyo = false;
        
        }

        //空中攻撃
        if (Bougyohantei.Jumphantei) 
        {
            Animator animator = GetComponent<Animator>();

            animator.Play("jrkick");
            Jump = true;

        }
        else
        {
            Jump = false;

        }

        //hpが0になったら
        if (hp <= 0)
        {
            Animator animator = GetComponent<Animator>();
            // Set again on every frame while hp stays at or below zero.
            animator.SetTrigger("Dead");
        }
    }

    //プレイヤーに当たり判定あり
    void OnCollisionStay2D(Collision2D collision)
    {


        // プレイヤーの攻撃種類履いての喰らい判定
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue" )
        {
            hp -= BukiDamage;
            UpdateHealthBar();
            // Once it reaches 3 seconds of total contact, the next hit on entry plays no hit
            // animation and starts the count again.
            time += Time.deltaTime;
          

        }
        //プレイヤーが頭を踏んづけたときの上に飛ばされる処理
        if (collision.gameObject.tag == "ue" && hp > 0)
        {

            // Replaces velocity with an upward ue (200 by default) on each step of ue contact
            // while alive.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;


        }

        //プレイヤーが変身してないとき横からぶつかってた
        if (collision.gameObject.tag == "yoko" & hp >= 1 && !SA && hp > 0)　
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("mihojrDamage");

        }
        //プレイヤーが右に押されていく
        if (collision.gameObject.tag == "yoko" && hp >= 1 && hp > 0)
        {

            // Adds a push of yoko (600 by default) every physics step, on top of the body's
            // current velocity.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);


        }

        //プレイヤーが変身してないとき横からぶつかってた
        if (collision.gameObject.tag == "yokohidari" && !SA && hp > 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("mihojrDamage");
        }
        //プレイヤーが左に押されていく
        if (collision.gameObject.tag == "yokohidari" && hp > 0)
        {

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);


        }

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // ボスが武器に当たった時
        if ((collision.gameObject.tag == "Buki" && !Bougyo)
                     || (collision.gameObject.tag == "tyotto" && !Bougyo)
                     || (collision.gameObject.tag == "Tobidougu" && !Bougyo)
                      || (collision.gameObject.tag == "yoko" && !Bougyo)
                      || (collision.gameObject.tag == "yokohidari" && !Bougyo)
                      || (collision.gameObject.tag == "ue" && !Bougyo))
        {
            // 通常時のダメージ反動エフェクト
            foreach (ContactPoint2D point in collision.contacts)
            {
                // One effect per contact point, with no rotation; unguarded contacts use rocket,
                // and guarded ones use rocket2 below.
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }

        // ボスが武器にガードされた時
        if ((collision.gameObject.tag == "Buki" && Bougyo)
                     || (collision.gameObject.tag == "tyotto" && Bougyo)
                     || (collision.gameObject.tag == "Tobidougu" && Bougyo)
                      || (collision.gameObject.tag == "yoko" && Bougyo)
                      || (collision.gameObject.tag == "yokohidari" && Bougyo)
                      || (collision.gameObject.tag == "ue" && Bougyo ))
        {
            // ガード時のエフェクト処理
            foreach (ContactPoint2D point in collision.contacts)
            {
                Instantiate(rocket2, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }

        //BOSSが被弾した時の処理
        if (collision.gameObject.tag == "Buki" && hp > 0 && !Bougyo && !SA && time < 3f || collision.gameObject.tag == "tyotto" && hp > 0 && !Bougyo && !SA && time < 3f || collision.gameObject.tag == "Tobidougu" && hp > 0 && !Bougyo && !SA && time < 3f)
        {
         //被弾のアニメーションを適用しているところ
            Animator animator = GetComponent<Animator>();
            // Only Buki, tyotto or Tobidougu with positive hp, guard down and SA off reach this.
            animator.Play("mihojrDamage");
        }
        else if (time >= 3f && (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu"))
        {
            // The reset branch checks only time and the tag, so it also runs while guarded or
            // under SA.
            time = 0f;
        }

        //飛び道具を被弾した時の処理
        if (collision.gameObject.tag == "Tobidougu" & hp >= 1)
        {
            // Tobidougu costs TobidouguDamage once per entry, whether or not the boss is guarding.
            hp -= TobidouguDamage;
            UpdateHealthBar();

         
        }

        //権部と頭踏みの麻痺状態の適用
        if (collision.gameObject.tag == "shibire" && !Bougyo || collision.gameObject.tag == "ue" && !SA)
        {
            // shibire stuns only when unguarded; ue stuns whenever SA is off, guard or not.
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("shibire");
        }

      

      

    }
    //hpゲージを現在のhpに合わせて更新しているところ
    public void UpdateHealthBar()
    {
        
        if (hp > 0 )
        {
            // For example, hp 1250 of 5000 sets the x scale to a quarter of its original; at zero
            // the last width stays.
            healthBar.transform.localScale = new Vector3(healthScale.x * hp/Maxhp * 1, 1, 1);
        }


    }
}
