/*
 * Each frame, checks whether any object tagged Enemy exists and stores the answer in Enemy. Once
 * none is left, it plays the endring state on this object's Animator.
 */
using UnityEngine;

public class endmiho : MonoBehaviour
{
    public bool Enemy=true; //enemyがいるかどうか

    // Use this for initialization
    void Start()
    {

    }

    //enemyがいたら終了アニメーション出ない
    void Update()
    {

        // FindGameObjectWithTag returns null when no active object has the tag, and Unity's bool
        // conversion turns null into false.
        if ( GameObject.FindGameObjectWithTag("Enemy"))
        {
            Enemy = true;
            
        }
        else
        {
            Enemy = false; //enemyを倒してしまったら
        }

            
            if (!Enemy)
            {
                Animator animator = GetComponent<Animator>();

                animator.Play("endring"); //背景黒で終了アニメーション
            
                
            }


        
        

    }
}
