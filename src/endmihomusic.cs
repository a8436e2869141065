using UnityEngine;

/// <summary>
/// Plays the ending music on the object that finds the mid-boss damage script.
/// </summary>
public class endmihomusic : MonoBehaviour
{

    private mihoDamage Butyoudown; //中ボスのスクリプト

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {

        // If no mihoDamage exists, such as after the boss is destroyed, the field access below
        // throws.
        Butyoudown = FindObjectOfType<mihoDamage>();
        
        if (Butyoudown.hp <= 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.Play("endringmusic"); //終了の音楽を流す
        }



    }
}
