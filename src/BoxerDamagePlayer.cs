/*
 * Tracks a boxer's hp, random guarding and hit reactions, scaling the HealthBarBoxer sprite to
 * match. OnCollisionEnter2D spawns rocket or rocket2 according to the current Bougyo, then rolls a
 * new Bougyo for the hit. OnCollisionStay2D drains hp during contact, knocks the boxer back and
 * triggers Dead once hp reaches 0.
 */
using UnityEngine;

public class BoxerDamagePlayer : MonoBehaviour {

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

    void Start()
    {
        // An object named HealthBarBoxer must exist. Its starting scale is taken as the
        // full-health size.
        healthBar = GameObject.Find("HealthBarBoxer").GetComponent<SpriteRenderer>();
        healthScale = healthBar.transform.localScale;
    }

    // Update is called once per frame
    void Update () {
    }
    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "shibire" || (collision.gameObject.tag == "ue"))
        {
            // Drains BukiDamage on every stay callback, including shibire contact, regardless of
            // Bougyo.
            hp -= BukiDamage;
            UpdateHealthBar();
        }
        // Checked for any touching collider, so once hp is 0 or below, Dead is triggered on every
        // stay callback.
        if (hp <= 0)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("Dead");

        }
        if (collision.gameObject.tag == "ue")
        {
            // Sets upward velocity, replacing any vertical speed, on each callback.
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
            
                // Bougyo here is the value left by the previous contact, so the effect shows the
                // old guard state.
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
        // kairi runs from 1 to 9, and above 2 holds for 7 of 9 rolls, so a Buki, tyotto or
        // Tobidougu hit is guarded about 78% of the time. Any other contact, ground included,
        // clears Bougyo, as does a hit while SA or below 1 hp.
        int kairi = Random.Range(1, 10);
        if ((collision.gameObject.tag == "Buki" && hp >= 1 && kairi > 2 && !SA || collision.gameObject.tag == "tyotto" && hp >= 1 && kairi > 2 && !SA || collision.gameObject.tag == "Tobidougu" && hp >= 1 && kairi > 2 && !SA))
        {
            Bougyo = true;
            Animator anim = GetComponent<Animator>();
            anim.Play("Bougyo");
        }
        else { Bougyo = false; }
        // Damage plays only when the guard roll failed, that is, when kairi is 1 or 2.
        if ((collision.gameObject.tag == "Buki" && hp >= 1 && !SA && !Bougyo || collision.gameObject.tag == "tyotto" && hp >= 1 && !SA && !Bougyo || collision.gameObject.tag == "Tobidougu" && hp >= 1 && !SA && !Bougyo ))
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("Damage");
        }
        // TobidouguDamage applies once per contact start, guarded or not, unless SA.
        if (collision.gameObject.tag == "Tobidougu" & hp >= 1 && !SA)
        {
            hp -= TobidouguDamage;
            UpdateHealthBar();
        }
        // Bougyo was just cleared for shibire and ue, so both always trigger shibire.
        if (collision.gameObject.tag == "shibire" && !Bougyo || (collision.gameObject.tag == "ue" && !Bougyo))
        {
            Animator anim = GetComponent<Animator>();
            anim.SetTrigger("shibire");
        }
    }
    public void UpdateHealthBar()
    {
        // Only positive hp resizes the bar, so at 0 or below it keeps its last width. For example,
        // hp 2500 of 5000 gives half width.
        if (hp > 0)
            healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1f, 1, 1);

    }
}
