using UnityEngine;

public class ringdowncount : MonoBehaviour {

	private BoxerDamage Boxerdown;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		Boxerdown = FindObjectOfType<BoxerDamage>();
		
		// Shares the endring state name with endring, but triggers on hp instead.
		if(Boxerdown.hp <= 0)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("endring");
		}
	}
}
