/*
 * Sets a guard or jump request on each trigger entry from a random roll, for ButyouDamage to act
 * on. Update clears each flag once the found ButyouDamage reports Bougyo or Jump.
 */
using UnityEngine;


public class Butyoubougyohantei : MonoBehaviour {

	private Butyouugoki ButyouCtrl2;
	private ButyouDamage ButyouCtrl;
	
	public bool Bougyohantei;
	public bool Jumphantei;

	
	// Update is called once per frame
	void Update()
	{
		ButyouCtrl = FindObjectOfType<ButyouDamage>();
		if (ButyouCtrl.Bougyo) 
		{
			Bougyohantei = false;
		}
		if (ButyouCtrl.Jump) 
		{
			Jumphantei = false;
		}
		ButyouCtrl2 = FindObjectOfType<Butyouugoki>();
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		int rand = Random.Range (1,200);
		// rand runs 1..199. "Buki" or "tyotto" drop both flags at 1 or 2, and "Tobidougu" does so
		// at 48 or 49. Otherwise "Tobidougu" or "tyotto" under 47 request a jump, and other
		// entries guard unless SA is set.
		if ((collision.gameObject.tag == "Buki" && rand < 3 && !ButyouCtrl2.SA) || (collision.gameObject.tag == "tyotto" && rand < 3 && !ButyouCtrl2.SA) || (collision.gameObject.tag == "Tobidougu" && rand < 50 && rand > 47 && !ButyouCtrl2.SA))
		{
			Bougyohantei = false;
			Jumphantei = false;
		}
		else if (collision.gameObject.tag == "Tobidougu" && rand < 47 || collision.gameObject.tag == "tyotto" && rand < 47) 
		{
			Jumphantei = true;
		}
		else if(!ButyouCtrl2.SA)
		{
			Bougyohantei = true;
		}
		// Decides the guard for ue hits only, so the block above keeps its choice for the others.
		if (collision.gameObject.tag == "ue" && ButyouCtrl.hp >= 1 && !ButyouCtrl2.SA && rand < 3 && !ButyouCtrl.Bougyo) 
		{
			Bougyohantei = false;
		}		
		else if (collision.gameObject.tag == "ue" && !ButyouCtrl2.SA && !ButyouCtrl.SA) 
		{
			Bougyohantei = true;
		}
	}
}
