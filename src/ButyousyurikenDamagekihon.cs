/*
 * Gives the same tag-driven hit reactions as ButyousyurikenDamage but without its timer, so the
 * animation names never switch. OnCollisionEnter2D clones rocket at each contact point for six
 * tags and plays the Damage or butyosyurikenkuutyu state. OnCollisionStay2D keeps pushing the
 * body, and replaying Damage, for as long as contact with ue, yoko or yokohidari lasts.
 */
using UnityEngine;

public class ButyousyurikenDamagekihon : MonoBehaviour
{
    public Rigidbody2D rocket;
    public float yoko = 600f;
    public float ue = 200f;

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ue")
        {
            // Overwrites velocity on every stay call, so the body keeps a fixed upward speed of ue
            // while touching.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }

        if (collision.gameObject.tag == "yoko")
        {
            // Force adds up over each stay call, and Damage is requested again each time.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        if (collision.gameObject.tag == "yokohidari")
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "Tobidougu" || collision.gameObject.tag == "yoko" || collision.gameObject.tag == "yokohidari"
            || collision.gameObject.tag == "ue"
            )
        {
            foreach (var point in collision.contacts)
            {
                Instantiate(rocket, point.point, Quaternion.Euler(new Vector3(0, 0, 0)));
                //生成処理
            }
        }

        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        if (collision.gameObject.tag == "Tobidougu")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        // An ue hit both plays this state and spawns hit effects, and its Stay push above then
        // runs while contact lasts.
        if (collision.gameObject.tag == "shibire" || collision.gameObject.tag == "ue")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("butyosyurikenkuutyu");
        }
    }
}
