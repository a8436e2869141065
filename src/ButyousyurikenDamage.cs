/*
 * Drives the hit reactions of an animated 2D body. Update counts seconds in time, and the
 * collision callbacks choose animations, pushes and hit effects by the other object's tag,
 * switching to alternate animation names once time passes 59. OnCollisionEnter2D clones rocket at
 * each contact point for six tags and then starts states or sets triggers. OnCollisionStay2D
 * applies its pushes on every call for as long as contact lasts. The Animator and Rigidbody2D are
 * fetched with GetComponent on each use, so both must be on this same object.
 */
using UnityEngine;

public class ButyousyurikenDamage : MonoBehaviour
{
    public Rigidbody2D rocket;

    /// <summary>
    /// Seconds since this component began updating, scaled by Time.timeScale. It is never reset
    /// here, so the switch past 59 only goes one way.
    /// </summary>
    public float time;
    public float yoko = 600f;
    public float ue = 200f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        // From here on the alternate state is requested again on every frame, for example at time
        // 59.02 and at each later frame.
        if (time > 59f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("butyosyuriken3 0");
        }
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ue")
        {
            // Velocity is replaced rather than added to, so each call while touching sets the same
            // upward speed of ue (200 by default) along the object's own up axis.
            GetComponent<Rigidbody2D>().velocity = transform.up * ue;
        }

        // Up to 59 seconds this branch matches, after that the next one.
        if (collision.gameObject.tag == "yoko" && time <= 59f)
        {
            // AddForce runs on every stay call, so the push builds up for as long as contact
            // lasts. The yokohidari branches below use the negated value to push left.
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        if (collision.gameObject.tag == "yoko" && time > 59f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage 0");
        }

        if (collision.gameObject.tag == "yokohidari" && time <= 59f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }

        if (collision.gameObject.tag == "yokohidari" && time > 59f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);

            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage 0");
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // The hit effect is cloned once per contact point, so a collision with two points spawns
        // two unrotated copies.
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

        // The Play calls test time < 60, while the trigger calls below test time > 59, so between
        // 59 and 60 both can run. For example, a shibire hit at time 59.5 plays
        // butyosyurikenkuutyu and also sets the butyosyurikenkuutyu 0 trigger.
        if (collision.gameObject.tag == "Buki" && time < 60f || collision.gameObject.tag == "tyotto" && time < 60f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        if (collision.gameObject.tag == "Tobidougu" && time < 60f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("Damage");
        }
        
        if (collision.gameObject.tag == "shibire" && time < 60f || collision.gameObject.tag == "ue" && time < 60f)
        {
            Animator anim = this.GetComponent<Animator>();
            anim.Play("butyosyurikenkuutyu");
        }
        
        
        // These Damage triggers are set whatever the value of time, on top of the Play calls
        // above.
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetTrigger("Damage");
        }
        
        if (collision.gameObject.tag == "Tobidougu")
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetTrigger("Damage");
        }
        
        if (collision.gameObject.tag == "shibire" && time > 59f || collision.gameObject.tag == "ue" && time > 59f )
        {
            Animator anim = this.GetComponent<Animator>();
            anim.SetTrigger("butyosyurikenkuutyu 0");
        }
    }
}
