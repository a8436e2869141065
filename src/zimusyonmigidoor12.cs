/*
 * Plays the door state while the player touches it and no Enemy-tagged object exists. After more
 * than 1.5 seconds of such contact, Update loads scene 03.zimusyo2F.
 */
using UnityEngine;

public class zimusyonmigidoor12 : MonoBehaviour {
	public bool Enemy = false;
	public float time;

	// Update is called once per frame
	void Update () {
		if (GameObject.FindGameObjectWithTag ("Enemy")) {
			Enemy = true;
		} else {
			Enemy = false;
		}
		if (time > 1.5) {
			Application.LoadLevel ("03.zimusyo2F");		
		}

	}
	void OnCollisionStay2D (Collision2D col)
	{
		if(col.gameObject.tag == "Player" && !Enemy ) 
		{
			Animator anim = GetComponent<Animator> ();
			anim.Play ("やくざ事務所入口ドア");
			time =time+ Time.deltaTime;
		}
		
	}
}
