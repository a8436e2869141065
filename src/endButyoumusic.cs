using UnityEngine;

public class endButyoumusic : MonoBehaviour {
	private ButyouDamage Butyoudown;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A ButyouDamage must exist in the scene every frame, or the lookup returns null.
		Butyoudown = FindObjectOfType<ButyouDamage>();
		if(Butyoudown.hp < 5000) {
				Animator anim = GetComponent<Animator>();
				anim.Play ("endringmusic");
		}
		
	}
}
