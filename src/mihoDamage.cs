/*
 * Runs the mid-boss. Each frame it reads mihobougyohantei's guard and jump flags, plays the guard
 * or jump animation, and sets Bougyo and Jump, which that component reads back to clear the flags.
 * Contacts with the player's attack tags lower hp (every physics step for Buki, tyotto and ue,
 * once per entry for Tobidougu), redraw the health bar, push the boss and spawn a hit or guard
 * effect chosen by Bougyo. At zero hp it briefly slows time, triggers Dead and moves the saved men
 * value from 5 to 6; below 2500 hp it triggers the angry state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mihoDamage : MonoBehaviour
{
    public Rigidbody2D rocket; // 武器を入れる
    public Rigidbody2D rocket2; //防御時の武器を入れる
    /// <summary>
    /// UpdateHealthBar scales this bar's x by hp / Maxhp, starting from the scale saved in
    /// healthScale at Start.
    /// </summary>
    private SpriteRenderer healthBar;  // 中ボスのhpのやつ
    private Vector3 healthScale;      // 同上
    public float hp = 5000f;        // 中ボスのhp
    public float Maxhp = 5000f;     //同上
    /// <summary>
    /// Subtracted on every physics step of contact, not once per hit; at a 0.02 s step, 10 per step
    /// is 500 per second.
    /// </summary>
    public float BukiDamage = 10f;     //武器に当たったときの被弾 * 何故か10倍になってる。。。
    public float TobidouguDamage = 20f; //飛び道具に当たったときの被弾 * 何故か10倍になってる。。。
    public bool Jump;                  // ジャンプ技のbool
    public bool SA;                    // saのbool
    private mihobougyohantei Bougyohantei;
    /// <summary>
    /// Adds up contact time; each time it passes 1.2 s while hp is positive, the boss plays Kawashi
    /// and the count resets.
    /// </summary>
    public float time;                 // 技を連発できない防止
    /// <summary>
    /// Seconds of scaled time since hp first reached zero; drives the slow-motion sequence.
    /// </summary>
    public float time2;                // ボスを倒した後の
    public float yoko = 600f;          //中ボスに触れたときくるやつ
    public float ue = 200f;            //同上
    public bool Bougyo = true;         //中ボスが防御してるかどうか

    // Use this for initialization
    void Start()
    {
        // Requires an object named HealthBarBoxer with a SpriteRenderer in the scene at start.
        healthBar = GameObject.Find("HealthBarBoxer").GetComponent<SpriteRenderer>();　//枠を作る
        healthScale = healthBar.transform.localScale;
    }

    void Update()
    {

    
        
        //防御見つける
        Bougyohantei = FindObjectOfType<mihobougyohantei>();
            
            // Play is called on every frame the flag is true. Setting Bougyo then lets
            // mihobougyohantei clear the flag on its next Update.
            if (Bougyohantei.Bougyohantei)   
            {
                Animator animator = GetComponent<Animator>();
                
                animator.Play("mihobougyo");
                Bougyo = true;
            
            }
            else
            {
                Bougyo = false;
            
            }

            //ジャンプ
            if (Bougyohantei.Jumphantei)  
            {
                Animator animator = GetComponent<Animator>();

            
                animator.Play("mihojump");
                Jump = true;

            }
            else
            {
                Jump = false;

            }

            //死んだとき
            if (hp <= 0)
            {
                // Under 0.05 s the game runs at half speed; from 0.05 to 0.1 s the scale is left
                // as is; past 0.1 s normal speed returns and Dead is set every frame. Because
                // time2 grows with scaled time, the half-speed part lasts about 0.1 s in real
                // time.
                time2 += Time.deltaTime;
                if (time2 < 0.05f)
                {
                    Time.timeScale = 0.5f;  
                }
                else if (time2 > 0.1f)
                {
                    Time.timeScale = 1f;
                    Animator animator = GetComponent<Animator>(); 
                    animator.SetTrigger("Dead");
                    
                }

                
                // men is read with a default of 1 and set to 6 only when it is exactly 5, so other
                // values are left alone.
                int men = PlayerPrefs.GetInt("men", 1);
                if (men > 4 && men < 6)
                {
                PlayerPrefs.SetInt("men", 6);
                    
                }
                

            }

            
        //怒りアニメーションに遷移
        if (hp < 2500f)
        {
                // Runs on every frame while hp is below 2500, half the default Maxhp, setting the
                // trigger again each time.
                Animator animator = GetComponent<Animator>();
                animator.SetTrigger("akuma");
                animator.SetBool("akumahe", true);
        }
        
        

    }

    //くらった時
    void OnCollisionStay2D(Collision2D collision)
    {


        // playerの武器の種類でのくらった時
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue")
        {
            hp -= BukiDamage;
            UpdateHealthBar();
            time += Time.deltaTime;
            // For example, 60 physics steps of contact at 0.02 s reach 1.2 s and fire Kawashi.
            if (time >= 1.2f && hp > 0)
            {
                Animator animator = GetComponent<Animator>();
                animator.SetTrigger("Kawashi"); 
                time = 0f;
            }

        }

        if (collision.gameObject.tag == "ue" && hp > 0)
        {

            // Replaces velocity with transform.up times ue on every step of ue contact while
            // alive, launching the boss upward.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue; //打ち上げれる


        }

        // yoko plays the damage animation unless SA is on, and adds a rightward push of yoko every
        // step; yokohidari below mirrors this leftward.
        if (collision.gameObject.tag == "yoko" & hp >= 1 && !SA && hp > 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("mihoDamage"); //触れたときの技

        }

        //動いちゃうんです
        if (collision.gameObject.tag == "yoko" && hp >= 1 && hp > 0)
        {

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);


        }

        if (collision.gameObject.tag == "yokohidari" && !SA && hp > 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("mihoDamage");// 触れた時の技

        }

        //動いちゃうんです
        if (collision.gameObject.tag == "yokohidari" && hp > 0)
        {

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);


        }

        //フェイント攻撃
        if (collision.gameObject.tag == "tyotto" && hp < Maxhp/1.3 && hp > Maxhp/1.33)
        {
            // Down fires only while hp is inside a narrow band. With Maxhp at 5000, the first band
            // is about 3759.4 to 3846.2, and the second below is about 2890.2 to 2941.2.
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("Down");

        }

        if (collision.gameObject.tag == "tyotto" && hp < Maxhp / 1.7 && hp > Maxhp / 1.73)
        {
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("Down");

        }
    }
    //爆発のエフェクト
    void OnCollisionEnter2D(Collision2D collision)
    {
        // ぶきに当たった時
        if ((collision.gameObject.tag == "Buki" && !Bougyo)
                     || (collision.gameObject.tag == "tyotto" && !Bougyo)
                     || (collision.gameObject.tag == "Tobidougu" && !Bougyo)
                      || (collision.gameObject.tag == "yoko" && !Bougyo)
                      || (collision.gameObject.tag == "yokohidari" && !Bougyo)
                      || (collision.gameObject.tag == "ue" && !Bougyo))
        {
            // 通常時の爆発エフェクト
            foreach (ContactPoint2D point in collision.contacts)
            {
                // The effect depends only on Bougyo: rocket when unguarded, rocket2 below when
                // guarded, one instance per contact point.
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }

        // ぶきに当たった時
        if ((collision.gameObject.tag == "Buki" && Bougyo)
                     || (collision.gameObject.tag == "tyotto" && Bougyo)
                     || (collision.gameObject.tag == "Tobidougu" && Bougyo)
                      || (collision.gameObject.tag == "yoko" && Bougyo)
                      || (collision.gameObject.tag == "yokohidari" && Bougyo)
                      || (collision.gameObject.tag == "ue" && Bougyo))
        {
            // 防御時の爆発エフェクト
            foreach (ContactPoint2D point in collision.contacts)
            {
                Instantiate(rocket2, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }


        //武器に当たった時  
        if (collision.gameObject.tag == "Buki" && hp > 0 && !Bougyo && !SA || collision.gameObject.tag == "tyotto" && hp > 0 && !Bougyo && !SA || collision.gameObject.tag == "Tobidougu" && hp > 0 && !Bougyo && !SA)
        {

            // The hit reaction for Buki, tyotto or Tobidougu requires positive hp, guard down and
            // SA off.
            Animator animator = GetComponent<Animator>(); //やられる動きの実行
            animator.SetTrigger("Damage");
            animator.Play("mihoDamage");
        }

        //飛び道具当たったとき
        if (collision.gameObject.tag == "Tobidougu" & hp >= 1)
        {
             // Tobidougu costs TobidouguDamage once per entry, and the guard does not reduce it.
             hp -= TobidouguDamage;
            UpdateHealthBar();

            
        }

        //麻痺攻撃と強制ダウン
        if (collision.gameObject.tag == "shibire" && !Bougyo || collision.gameObject.tag == "ue" && !SA)
        {
            // shibire stuns only when unguarded; ue stuns whenever SA is off, guard or not.
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("shibire");
        }




    }
    //MidBOSSのHPゲージを作る 
    public void UpdateHealthBar()
    {
        // At zero or below, the bar keeps its last scale. For example, hp 2500 of 5000 halves the
        // original x scale.
        if (hp > 0)
        {
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1, 1, 1);
        }


    }
}
