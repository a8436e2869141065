/*
 * Plays endBoss1 on this Animator while any Enemy-tagged object exists and the Powetdamage found
 * has hp at 0 or less.
 */
using UnityEngine;

public class Powethp0 : MonoBehaviour
{

    private Powetdamage Powetdown;

    // Update is called once per frame
    void Update()
    {
        Powetdown = FindObjectOfType<Powetdamage>();


        if (GameObject.FindGameObjectWithTag("Enemy") && Powetdown.hp <= 0f)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("endBoss1");
        }
    }
}
