/*
 * Tracks a boxer's hp, guard state and hit reactions, scaling the HealthBarBoxer sprite to match.
 * While an Enemy-tagged object exists, Update copies a guard flag from a bougyohantei object each
 * frame. Once hp is below 1, Update slows time briefly and then triggers Dead. Weapon-tag contact
 * spawns rocket or rocket2 depending on Bougyo, drains hp and plays hit animations.
 */
using UnityEngine;

public class BoxerDamage : MonoBehaviour {

    public Rigidbody2D rocket;
    public Rigidbody2D rocket2;
    public float hp = 5000f;
    public float Maxhp = 5000f;
    private SpriteRenderer healthBar;
    private Vector3 healthScale;
    public float BukiDamage = 10f;
    public float TobidouguDamage = 20f;
    public float yoko = 600f;
    public float ue = 200f;
    public bool SA;
    public bool Bougyo = true;
    bougyohantei Bougyohantei;
    Boxerugoki BoxerCtrl2;
    public float time;
    public float time2;

    void Start()
    {
        // An object named HealthBarBoxer must exist. Its starting scale is taken as the
        // full-health size.
        healthBar = GameObject.Find("HealthBarBoxer").GetComponent<SpriteRenderer>();
        healthScale = healthBar.transform.localScale;
    }

    // Update is called once per frame
    void Update () {
        BoxerCtrl2 = FindObjectOfType<Boxerugoki>();
        Bougyohantei = FindObjectOfType<bougyohantei>();
        // While an Enemy exists, a bougyohantei object must also exist. Its Bougyohantei flag sets
        // Bougyo each frame and replays the Bougyo animation.
        if ((GameObject.FindGameObjectWithTag("Enemy")))
        {
            if (Bougyohantei.Bougyohantei) {
                Animator anim = GetComponent<Animator>();
                anim.Play("Bougyo");
                Bougyo = true;
            }
            else { Bougyo = false; }
            if (hp < 1)
            {
                // Time.deltaTime is scaled, so at timeScale 0.05 the 0.1 s window lasts about 2 s
                // of real time. After the window, Dead is triggered every frame.
                time2 += Time.deltaTime;
                if (time2 <= 0.1f)
                {
                    Time.timeScale = 0.05f;
                }
                else { Time.timeScale = 1f; Animator anim = GetComponent<Animator>(); anim.SetTrigger("Dead"); }
                int men = PlayerPrefs.GetInt("men", 1);
                // men is an int, so only the value 2 is raised to 3. A missing key reads as 1 and
                // is left alone.
                if (men > 1 && men < 3)
                {
                    PlayerPrefs.SetInt("men", 3);
                }
            }
        }
    }
    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue")
        {
            // Runs on every stay callback whatever Bougyo is, so hp drops by BukiDamage per
            // callback of contact: 5000 hp lasts 500 callbacks at 10 each.
            hp -= BukiDamage;

            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Damage");
            UpdateHealthBar();
            time += Time.deltaTime;
            // time sums contact with these tags across separate hits. Each 3 s of it plays Kawashi
            // once and starts over.
            if (time >= 3f)
            {
                anim.Play("Kawashi");
                time = 0;
            }
        }
        if (collision.gameObject.tag == "ue")
        {
            // Sets upward velocity rather than adding force, so it replaces any vertical speed on
            // each callback.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }
        if (collision.gameObject.tag == "yoko" & hp >= 1 && !SA)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }
        if (collision.gameObject.tag == "yoko" & hp >= 1)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);
        }
        if (collision.gameObject.tag == "yokohidari" & hp >= 1 && !SA)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }
        if (collision.gameObject.tag == "yokohidari" & hp >= 1)
        {

            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);
        }
        // Below a tenth of Maxhp, 500 by default, side hits also trigger Down.
        if (collision.gameObject.tag == "yoko" && hp < Maxhp / 10)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");
        }
        if (collision.gameObject.tag == "yokohidari" && hp < Maxhp / 10)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Down");
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        //弾とぶっかったとき


        if ((collision.gameObject.tag == "Buki" && !Bougyo || collision.gameObject.tag == "tyotto" && !Bougyo || collision.gameObject.tag == "Tobidougu" && !Bougyo
            || collision.gameObject.tag == "yoko" && !Bougyo || collision.gameObject.tag == "yokohidari" && !Bougyo || collision.gameObject.tag == "ue" && !Bougyo))
        {
                // rocket marks unguarded hits and rocket2 guarded ones. Because Bougyo is either
                // value, exactly one of the two spawns per contact point.
                foreach (var point in collision.contacts)
                {

                    //弾のインスタンス化
                    Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));

                }
           
            
        }
        if ((collision.gameObject.tag == "Buki" && Bougyo || collision.gameObject.tag == "tyotto" && Bougyo || collision.gameObject.tag == "Tobidougu" && Bougyo
            || collision.gameObject.tag == "yoko" && Bougyo || collision.gameObject.tag == "yokohidari" && Bougyo || collision.gameObject.tag == "ue" && Bougyo))
        {
            foreach (var point in collision.contacts)
            {

                //弾のインスタンス化
                Instantiate(rocket2, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));

            }
        }


        if (collision.gameObject.tag == "Buki" && hp >= 1 && !Bougyo && !SA && time < 3 || collision.gameObject.tag == "tyotto" && hp >= 1 && !Bougyo && !SA && time < 3  || collision.gameObject.tag == "Tobidougu" && hp >= 1 && !Bougyo && !SA && time < 3 )
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }
        // Tobidougu takes TobidouguDamage once per contact start, even while guarding.
        if (collision.gameObject.tag == "Tobidougu" & hp >= 1)
        {
            hp -= TobidouguDamage;
            UpdateHealthBar();
        }
        // && binds tighter than ||, so ue triggers shibire whether guarding or not.
        if (collision.gameObject.tag == "shibire" &&!Bougyo || (collision.gameObject.tag == "ue"))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("shibire");
        }
    }
		public void UpdateHealthBar() {
		    // Only positive hp resizes the bar, so at 0 or below it keeps its last width. For
		    // example, hp 2500 of 5000 gives half the starting x scale, with y and z forced to 1.
		    if (hp > 0)
				healthBar.transform.localScale = new Vector3 (healthScale.x * hp/Maxhp*1f, 1, 1);
				
		}
}
