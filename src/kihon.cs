/*
 * Drives the player character. Update reads keyboard buttons and the on-screen button scripts,
 * which it finds again every frame, and turns them into Animator parameters and jumps; FixedUpdate
 * applies walking forces and sets facing. The collision callbacks maintain jump, which is true
 * while standing on a ground-like tag and gates punches, kicks and jumps. Bougyo is set in Update,
 * and SA is read but not set here; together they decide which damage animation, effect prefab and
 * knock-back a contact produces. Update, FixedUpdate and OnCollisionStay2D all read the button
 * scripts, so the scene needs one of each.
 */
using UnityEngine;

public class kihon : MonoBehaviour {

    /// <summary>
    /// Snapshot of this object's position taken each FixedUpdate; OnCollisionStay2D compares a
    /// touched object's x against it to pick the knock-back direction.
    /// </summary>
    private Vector2 Position;
    public float walkForce = 30f;              //歩く力
    public float maxWalkSpeed = 3f;            //通常歩行のときの最高速度     
    public float maxFlySpeed = 5f;             //飛行時の最高速度
    public float jumpPower = 300f;             //ジャンプの力
    public float jumpDown = -100f;             //ジャンプしたときの下降力
    public float flyForce;                     //飛行していないときの重力（大きくすると早く落ちる）
    /// <summary>
    /// Set by OnCollisionStay2D while touching a ground, Mono, Enemy or Boss collider, and cleared
    /// when leaving one of them. Punches, ground kicks and jumps require it to be true; jump kicks
    /// require it to be false.
    /// </summary>
    public bool jump;                          //ジャンプ中かどうか
    public bool facingRight = true;            //右を向いているかどうか
    public bool Bougyo;                        //防御してるかどうか
    public float dash = 100f;                  //キックの時強制的に動く力
    public float tyottozure = 500f;            //相手が中ボス時の強制的に動く力
    public float tobidouguzure = 200f;        //相手が飛び道具
    /// <summary>
    /// Update sets Jumphandan, Punchhandan and Kickhandan to true at its start and clears one when
    /// the matching move fires, so each reads false only for the rest of that frame.
    /// </summary>
    public bool Jumphandan = true;             //ジャンプの順番誘導
    public bool Punchhandan = true;            //パンチの順番誘導
    public bool Kickhandan = true;             // キックの順番誘導
    public bool Lefthandan = true;             //左移動の順番誘導
    public bool Righthandan = true;            //右移動の順番誘導
    public bool Underhandan = true;            //関係ない
    public Rigidbody2D rocket;                //衝撃波を入れる場所
    public Rigidbody2D rocket2;               //防御時の衝撃波を入れる場所
    /// <summary>
    /// While true, hits play no Damage animation and no guard effect, held punches are blocked, and
    /// tyotto and Tobidougu contacts cause no knock-back.
    /// </summary>
    public bool SA;　　　　　　　　　　　　　　 // 無敵中かどうかのやつ
    public jumpButton2 Jumppad;              // ジャンプボタンのスクリプト
    public AButton2 Apad;                    // キックボタンのスクリプト
    public LeftButton Lpad;                 // 左移動ボタンのスクリプト           
    public BButton2 Bpad;                   // パンチボタンのスクリプト
    public RightButton Rpad;                // 右移動ボタンのスクリプト
    public UnderButton Unpad;　　　　　　　　//防御ボタンのスクリプト
    /// <summary>
    /// Adds up contact time against Buki, tyotto or shibire while unguarded; on reaching 2 seconds,
    /// Down fires and the count resets.
    /// </summary>
    public float time;                       // 強制的にやられる時間差
    /// <summary>
    /// Seconds since the last ground kick. A new kick needs at least 1.1, so a kick at 0 s blocks
    /// the next one until time2 reaches 1.1.
    /// </summary>
    public float time2;                      // キックと別行動の時間差
    /// <summary>
    /// When true, ground kicks are blocked; nothing in this class sets it.
    /// </summary>
    public bool kichkinshi;
  
    // Use this for initialization

    void Start()
    {
     
        
        Animator animator = GetComponent<Animator>(); //animatorを使用する
                                                      
        animator.Play("aikawastart"); //animatorのMotion１を再生

        // Forces an immediate full garbage collection, paid once when this object starts.
        System.GC.Collect(); //ガベージコレクションを実行し、メモリ使用量を減らす

    }
    // Update is called once per frame
    void Update()
    {
        //ボタンを見つけてくれるところ
        Jumppad = FindObjectOfType<jumpButton2>();
        Jumphandan = true;
        Bpad = FindObjectOfType<BButton2>();
        Punchhandan = true;
        Apad = FindObjectOfType<AButton2>();
        Kickhandan = true;
        Lpad = FindObjectOfType<LeftButton>();
        Rpad = FindObjectOfType<RightButton>();
        Unpad = FindObjectOfType<UnderButton>();


        // 防御処理
        if (Input.GetButton("Fire3") && Input.GetButton("Fire2") || Unpad.UnButton)  //PC用
        {
            // Reached when Fire3 and Fire2 are both held (&& binds tighter than ||) or the
            // on-screen guard button reads true. Because the else branch clears Bougyo, it stays
            // true only while this condition holds.
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Bougyo", true);
            Bougyo = true;
        }
        else
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Bougyo", false);
            Bougyo = false;
        }

        // 押してる間のパンチ処理
       if (Input.GetButton("Fire1") && jump && !Rpad.RButton && !Lpad.LButton && !SA || Bpad.PunchButton2 && jump && !SA) //PC用
        {
            // For a held punch, keyboard Fire1 counts only when neither on-screen move button is
            // down, while the on-screen punch button ignores them. Both inputs require jump to be
            // true and SA to be off.
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Panch", true);
            Punchhandan = false;
        }
        else
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Panch", false);
        }



        //押した時のパンチ処理
        if (Input.GetButtonDown("Fire1") && jump || Bpad.PunchButton2 && jump)  //PC用
        {
            // Fire1 counts only on the frame it goes down, but PunchButton2 is a stored bool, so
            // Panch2 is set again on every frame it reads true.
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("Panch2");
            Punchhandan = false;
        }

        //ジャンプ時使用不可
        if (Bpad.PunchButton2 && !jump)
        {
            // A punch press while airborne changes no Animator state; it only clears the flag.
            Punchhandan = false;
        }

        // 右移動時発動技
        if (Input.GetButton("Fire2") || Rpad.RButton)   //PC用
        {
            // Fire2 and the right button drive Hatsudou; these are the same inputs that push the
            // player right in FixedUpdate. Hatsudou2 below pairs in the same way with the left
            // inputs.
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Hatsudou", true);
        }
        else
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Hatsudou", false);
        }

        //左移動時発動技
        if (Input.GetButton("Fire3") || Lpad.LButton)   //PC用
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Hatsudou2", true);
        }
        else
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Hatsudou2", false);
        }

    //時間の計測
        time2 += Time.deltaTime;
     
        // 押してる間のキック処理
        if (Input.GetButtonDown("Jump") && Input.GetButton("Fire1") && jump && time2 >= 1.1f && !kichkinshi || Apad.KickButton && jump && time2 >= 1.1f && !kichkinshi)  //PC用
        {
            // A ground kick needs jump, no kichkinshi and at least 1.1 s since the last kick; on
            // the keyboard it is Jump pressed while Fire1 is held. Because this branch is tested
            // first, Jump with Fire1 kicks instead of jumping.
            Animator animator = GetComponent<Animator>();
            animator.Play("playerkick ");
            time2 = 0f;
            Kickhandan = false;
        }

        // ジャンプの処理
        else if (Input.GetButtonDown("Jump") && jump  || Jumppad.JumpButton && jump)  //PC用
        {
            // Runs only when the kick branch did not, and adds an upward force of jumpPower (300
            // by default) once, using the default force mode.
            GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpPower);
            Animator animator = GetComponent<Animator>();
            animator.SetTrigger("Jump");
            Jumphandan = false;
        }

        // 押してる間のジャンプキック処理
        if (Input.GetButtonDown("Jump") && !jump || Apad.KickButton && !jump)  //PC用
        {
            // The airborne counterpart: the same Jump press or kick button, but only while jump is
            // false, so grounded presses never reach it. Jumpkick stays true only on frames where
            // the condition holds.
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Jumpkick", true);
            Kickhandan = false;
        }
        else
        {
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Jumpkick", false);
        }
        
    }


    void FixedUpdate()
    {

        // Cached for OnCollisionStay2D, which Unity calls after FixedUpdate within the same
        // physics step.
        Position = transform.position;
        // プレイヤーを左右に移動させるための処理
        float h = Input.GetAxis("Horizontal");

        // Facing flips only when the Horizontal axis points against the current facing, so h of 0
        // keeps the last facing. The flip rewrites the whole scale to ±0.85 rather than negating
        // x.
        if((h > 0 && !facingRight) || (h < 0 && facingRight))
        {
            facingRight = (h > 0); 
            Vector3 theScale = new Vector3(facingRight ? 0.85f : -0.85f, 0.85f, 0.85f);
            transform.localScale = theScale;
        }

        float v = Input.GetAxis("Vertical");

        // プレイヤーを右に移動させるための処理
        if(GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && Input.GetButton("Fire2") || GetComponent<Rigidbody2D>().velocity.x < maxWalkSpeed && Rpad.RButton)  //PC用
        {
            // Walking force is added only while x velocity is below maxWalkSpeed. This caps
            // acceleration from walking but not speed gained in other ways; for example, at 3.2
            // with the default of 3, no push is added.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * walkForce);
        }

        // プレイヤーを左に移動させるための処理
        if (GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && Input.GetButton("Fire3") || GetComponent<Rigidbody2D>().velocity.x > -1 * maxWalkSpeed && Lpad.LButton) //PC用
        {
            // Mirrors the right walk: -walkForce is added while x velocity is above -maxWalkSpeed.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -1 * walkForce);
        }

        // プレイヤーを左に向かせる処理
        if (Lpad.LButton)  //切替ボタンを押したら
        {
            // The on-screen buttons also set facing, with a 0.8 scale, overriding any flip made
            // above in the same step; facingRight is not changed here.
            transform.localScale = new Vector3(-0.8f, 0.8f, 0.8f);
        }
        if (Rpad.RButton)　//切替ボタンを押したら
        {
            transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }
    }

    //接触時の出来事
    void OnCollisionEnter2D(Collision2D collision)
    {
        //あたり判定
        if ((collision.gameObject.tag == "Buki" && !Bougyo && !SA)
                     || (collision.gameObject.tag == "tyotto" && !Bougyo && !SA)
                     || (collision.gameObject.tag == "Tobidougu" && !Bougyo && !SA)
                      || (collision.gameObject.tag == "yoko" && !Bougyo && !SA)
                      || (collision.gameObject.tag == "yokohidari" && !Bougyo && !SA)
                      || (collision.gameObject.tag == "ue" && Bougyo && !SA) 
                     || (collision.gameObject.tag == "shibire" && Bougyo && !SA))
        {
            //喰らったとき
            Animator animator = GetComponent<Animator>();
            // Damage requires SA to be off. For Buki, tyotto, Tobidougu, yoko and yokohidari it
            // also requires the guard to be down; for ue and shibire the guard must be up. Play
            // jumps straight to the state, and SetTrigger also queues the transition.
            animator.Play("Damage");
            animator.SetTrigger("Damage");
            

        }

        // Spawns rocket at every contact point. For example, Buki while guarding without SA gives
        // no rocket here, only the guard effect below. ue or shibire while guarding gives both.
        if ((collision.gameObject.tag == "Buki" && !Bougyo)
                     || (collision.gameObject.tag == "tyotto" && !Bougyo)
                     || (collision.gameObject.tag == "Tobidougu" && !Bougyo)
                      || (collision.gameObject.tag == "yoko" && !Bougyo)
                      || (collision.gameObject.tag == "yokohidari" && !Bougyo)
                      || (collision.gameObject.tag == "ue" && Bougyo)
                     || (collision.gameObject.tag == "shibire" && Bougyo)
                     || (collision.gameObject.tag == "Buki" && SA)
                     || (collision.gameObject.tag == "tyotto" && SA)
                     || (collision.gameObject.tag == "Tobidougu" && SA)
                      || (collision.gameObject.tag == "yoko" && SA)
                      || (collision.gameObject.tag == "yokohidari" && SA)
                      || (collision.gameObject.tag == "ue" && SA)
                     || (collision.gameObject.tag == "shibire" && SA))
        {
            // パンチの衝撃波処理
            foreach (ContactPoint2D point in collision.contacts)
            {
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }

        // The guard effect uses the same seven tags, but only with the guard up and SA off.
        if ((collision.gameObject.tag == "Buki" && Bougyo && !SA)
                     || (collision.gameObject.tag == "tyotto" && Bougyo && !SA)
                     || (collision.gameObject.tag == "Tobidougu" && Bougyo && !SA)
                      || (collision.gameObject.tag == "yoko" && Bougyo && !SA)
                      || (collision.gameObject.tag == "yokohidari" && Bougyo && !SA)
                      || (collision.gameObject.tag == "ue" && Bougyo && !SA)
                     || (collision.gameObject.tag == "shibire" && Bougyo && !SA))
        {
            // 防御時の衝撃波処理
            foreach (ContactPoint2D point in collision.contacts)
            {
                Instantiate(rocket2, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
            }

        }

    }


    void OnCollisionStay2D(Collision2D collision)
    {
        // 床に乗っているときはジャンプ可能にする処理
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" || collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "Boss")
        {
            // jump is set here but never cleared here; only OnCollisionExit2D from one of these
            // same tags clears it.
            jump = true;
        }

        // PlayerのIsGroundをtrueにする処理
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" || collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "Buki" )
        {
            // Grounded uses a different tag set from jump: Buki counts, Boss does not.
            Animator animator = GetComponent<Animator>();
            animator.SetBool("Grounded", true);
        }



        //あたり判定部その２
        if ((collision.gameObject.tag == "Buki" && !Bougyo)
                     || (collision.gameObject.tag == "tyotto" && !Bougyo)
                     || (collision.gameObject.tag == "shibire" && !Bougyo))
        {
            
            // Nothing resets time except reaching 2 s, so the total carries across separate
            // contacts. For example, 1.5 s in one contact and then 0.5 s in another triggers Down.
            time += Time.deltaTime;
            //ダウンしちゃう
            if (time >= 2f)
            {
                Animator animator = GetComponent<Animator>();
                animator.SetTrigger("Down");
                time = 0f;
            }

        }


    
    //ボスの状態次第でノックバック
    if (GameObject.FindGameObjectWithTag("Enemy"))
        {
            // Horizontal offset of the touched object from the position cached in FixedUpdate. A
            // negative value means the object is to the left, so the player is pushed right;
            // exactly 0 pushes neither way. This block runs only while an Enemy-tagged object
            // exists.
            float kyori = collision.gameObject.transform.position.x - Position.x;

            // 中ボスに触れたときの処理
            if (collision.gameObject.tag == "tyotto" && kyori < 0 && !SA)
            {
                // Velocity is replaced, not added to. transform.right follows rotation but ignores
                // the negative scale used for facing.
                GetComponent<Rigidbody2D>().velocity = transform.right * tyottozure;
            }
            if (collision.gameObject.tag == "tyotto" && kyori > 0  && !SA)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * -tyottozure;
            }

            // 飛び道具に触れたときの処理
            if (collision.gameObject.tag == "Tobidougu" && kyori < 0 && !SA)
            {
                // Same rule as tyotto, with the smaller tobidouguzure (200 by default).
                GetComponent<Rigidbody2D>().velocity = transform.right * tobidouguzure;
            }
            if (collision.gameObject.tag == "Tobidougu" && kyori > 0 && !SA)
            {
                GetComponent<Rigidbody2D>().velocity = transform.right * -tobidouguzure;
            }
        }
        


    }


    //当たり判定の終了 → ジャンプ不可能とする ＆ Playerのアニメーションを切り替える
    void OnCollisionExit2D(Collision2D collision)
    {

        // Grounded is cleared when leaving any collider, even a non-ground one. OnCollisionStay2D
        // sets it back on the next step while a ground-like contact remains.
        Animator animator = GetComponent<Animator>(); 
        animator.SetBool("Grounded", false);

        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "Mono" || collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "Boss")
        {
            // Cleared when leaving any ground-like collider, even if another is still touched; the
            // next OnCollisionStay2D with the remaining one sets it again.
            jump = false;
        }

    }
}
