/*
 * Each frame, records whether any Enemy-tagged object exists and, once none remains, plays the
 * endBoss1 animation every frame.
 */
using UnityEngine;

public class end1no3 : MonoBehaviour {
    public bool Enemy=true;

    // Update is called once per frame
    void Update () {

        if ((GameObject.FindGameObjectWithTag("Enemy")))
        {
            Enemy = true;
        }
        else { Enemy = false; }
        if (!Enemy)
        {
            Animator anim = GetComponent<Animator>();
            anim.Play("endBoss1");
        }
	}
}
