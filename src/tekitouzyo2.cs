/*
 * On start spawns the rocket prefab here moving right at 1 unit a second, plays the door-entry
 * animation, then disables itself, so it acts once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class tekitouzyo2 : MonoBehaviour {
	
	// Use this for initialization
    public Rigidbody2D rocket;
    public bool Enemy;
	void Start ()
    {
        Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(5, 0, 0))) as Rigidbody2D;
        rocketInstance.velocity = new Vector2(1, 0);
        Animator anim = GetComponent<Animator>();
        anim.Play("やくざ事務所ドアから敵登場");
        GetComponent<tekitouzyo2>().enabled = false;

        
	}
    public LayerMask enemyLayer;
    
}
