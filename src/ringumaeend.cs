using UnityEngine;

public class ringumaeend : MonoBehaviour {

	
	public bool Enemy = true;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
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
			// The state name includes the space and must match the Animator exactly.
			anim.Play("ringmaeend2 0");
		}		
	}
}
