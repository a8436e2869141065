using UnityEngine;

public class endringmusic : MonoBehaviour {
	
	private BoxerDamage Boxerdown;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		Boxerdown = FindObjectOfType<BoxerDamage>();
		
		// Starts the music state every frame once BoxerDamage hp is 0 or below.
		if(Boxerdown.hp <= 0)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("endringmusic");
		}		
	}
}
