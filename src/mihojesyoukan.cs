/*
 * On Start, fires one copy of the rocket body horizontally at the given speed toward the Player's
 * side and plays this object's audio once.
 */
using UnityEngine;

public class mihojesyoukan : MonoBehaviour {
	
	public Rigidbody2D rocket;
	public float speed;
	Animator anim;
	private float time;
	private Transform player;
	private Vector2 Position;
	void Start () {
		
		
		anim = transform.root.gameObject.GetComponent<Animator> ();
		time = time + Time.deltaTime;

		Position =  transform.position;
		
		float diffX = GameObject.FindGameObjectWithTag("Player").transform.position.x - Position.x;//キャラとの差を計算
		
		// Example: Player at x=2 and self at x=5 give diffX=-3, so the shot goes left; equal
		// positions fall to the else branch and fire right.
		if (diffX < 0) {
			
			
			Rigidbody2D rocketInstance;
			rocketInstance = Instantiate (rocket, transform.position, Quaternion.Euler (new Vector3 (0, 0, 0)))as Rigidbody2D;
			rocketInstance.velocity = new Vector2 (-speed, 0);//左
			GetComponent<AudioSource>().Play();
			time = 0f;
			
			
		} else {
			
			
			Rigidbody2D rocketInstance;
			rocketInstance = Instantiate (rocket, transform.position, Quaternion.Euler (new Vector3 (0, 0, 0)))as Rigidbody2D;
			rocketInstance.velocity = new Vector2 (speed, 0);//右
			GetComponent<AudioSource>().Play();
			time = 0f;
			
			
		}
		
		
	}
	

}
