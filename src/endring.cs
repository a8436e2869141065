using UnityEngine;


public class endring : MonoBehaviour {

	public bool Enemy = true;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{	

		// Plays endring every frame while no "Enemy"-tagged object exists.
		if (GameObject.FindGameObjectWithTag ("Enemy")) 
		{
			Enemy = true;
		}
		else
		{
			Enemy = false;
		}
		
		if (!Enemy)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play("endring");
		}		
	}
}
