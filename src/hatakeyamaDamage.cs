using UnityEngine;

/// <summary>
/// Boss hp, lowered by the hits; TextKOhatakeyama and hatakeyamahp0 read it.
/// </summary>
public class hatakeyamaDamage : MonoBehaviour
{
    public float hp = 5000;
    public float BukiDamage = 10f;
    public float TobidouguDamage = 20f;

    void OnCollisionStay2D(Collision2D collision)
    {
        // Damage is dealt on every frame of contact.
        if (collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || 
            collision.gameObject.tag == "ue")
        {
            hp -= BukiDamage;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Tobidougu" && hp >= 1f)
        {
            hp -= TobidouguDamage;
        }
    }
}
