/*
 * Decides, for each collider entering this trigger, whether Bougyohantei becomes true or false,
 * using random rolls and the state of the Powetdamage and Powetugoki objects. Update looks up both
 * objects again on every frame and clears Bougyohantei whenever Powetdamage.Bougyo is set.
 */
using UnityEngine;

public class PowetBougyohantei : MonoBehaviour
{
    private Powetugoki PowetCtrl2;
    private Powetdamage PowetCtrl;

    public bool Bougyohantei;

    // Update is called once per frame
    void Update()
    {
        PowetCtrl = FindObjectOfType<Powetdamage>();

        if (PowetCtrl.Bougyo)
        {
            Bougyohantei = false;
        }
        
        PowetCtrl2 = FindObjectOfType<Powetugoki>();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Ka runs from 1 to 29, so Ka < 3 gives a 2 in 29 chance and Ka < 7 below gives a 6 in 29
        // chance.
        int Ka = Random.Range(1, 30);
        
        if (collision.gameObject.tag == "Buki" && PowetCtrl.hp >= 1f && Ka < 3 && !PowetCtrl2.SA ||
            collision.gameObject.tag == "tyotto" && PowetCtrl.hp >= 1f && Ka < 3 && !PowetCtrl2.SA ||
            collision.gameObject.tag == "Tobidougu" && PowetCtrl.hp >= 1f && Ka < 3 && !PowetCtrl2.SA)
        {
            Bougyohantei = false;
        }
        
        else if (!PowetCtrl2.SA)
        {
            // Every other entering collider, of any tag, sets true while Powetugoki.SA is off.
            Bougyohantei = true;
        }
        
        // This second check decides ue hits only, so the result above stands for the others.
        if (collision.gameObject.tag == "ue" && PowetCtrl.hp >= 1f && !PowetCtrl2.SA && Ka < 7 && !PowetCtrl.Bougyo)
        {
            Bougyohantei = false;
        }
        
        else if (collision.gameObject.tag == "ue" && !PowetCtrl2.SA && !PowetCtrl.SA)
        {
            Bougyohantei = true;
        }
    }
}
