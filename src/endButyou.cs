using UnityEngine;

public class endButyou : MonoBehaviour {
	public bool Enemy = true;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// endring plays every frame once no object tagged Enemy remains.
		if(GameObject.FindGameObjectWithTag("Enemy")){
			Enemy = true;
		}else{
			Enemy = false;
		}
		if(!Enemy){
			Animator anim = GetComponent<Animator>();
			anim.Play ("endring");
		}
	}
}
