/*
 * Once the player touches this door while no "Enemy" or "Mono" object exists, it plays the door
 * animation and starts a timer that loads the next floor scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class zimusyomigidoor2 : MonoBehaviour {
	
    // Update is called once per frame

	public bool Enemy;
    public float time;
    void Update()
    {
        if (GameObject.FindGameObjectWithTag("Enemy") || GameObject.FindGameObjectWithTag("Mono"))
        {
            Enemy = true;
        }
        else
        {
            Enemy = false;
        }
        // time grows only through contact steps until it passes 0.5, then on its own, so the scene
        // loads about 3 seconds later.
        if(time>0.5)
        {
            time = time + Time.deltaTime;
        }
        if (time>3.5)
        {
            Application.LoadLevel("04.zimusyo3F");
        }
    }
    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player" && Enemy == false)
        {

            Animator anim = GetComponent<Animator>();
            anim.Play("やくざ事務所入口ドア");
            time = time+Time.deltaTime;
        }
    }
}
