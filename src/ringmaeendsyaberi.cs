using UnityEngine;

public class ringmaeendsyaberi : MonoBehaviour {
	
	
	public bool Enemy = true;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
		// Plays the pre-ring closing talk once the opponent is gone.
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
			anim.Play("ringmaeendsyaberi");
		}		
	}
}
