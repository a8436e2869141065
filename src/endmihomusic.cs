/*
 * Each frame, finds the mihoDamage component and, once its hp is at or below zero, plays the
 * endringmusic state on this object's Animator.
 */
using UnityEngine;

public class endmihomusic : MonoBehaviour
{

    private mihoDamage mihodown; //中ボスのスクリプト

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {

        mihodown = FindObjectOfType<mihoDamage>();
        
        if (mihodown.hp <= 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("endringmusic"); //終了の音楽を流す
        }



    }
}
