/*
 * Raises or drops Bougyohantei on each trigger entry from a random roll, so the found BoxerDamage
 * can guard. Update clears the flag once that object reports Bougyo.
 */
using UnityEngine;

public class bougyohantei : MonoBehaviour {

	private Boxerugoki BoxerCtrl2;
	private BoxerPlayer BoxerCtrl3;
	private BoxerDamage BoxerCtrl;

	public bool Bougyohantei;

	
	// Update is called once per frame
	void Update()
	{
		BoxerCtrl = FindObjectOfType<BoxerDamage>();
		if (BoxerCtrl.Bougyo) 
		{
			Bougyohantei = false;
		}
		BoxerCtrl2 = FindObjectOfType<Boxerugoki>();
		BoxerCtrl3 = FindObjectOfType<BoxerPlayer>();
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		int rand = Random.Range (1,200);
		// rand runs 1..199, so a "Buki", "tyotto" or "Tobidougu" entry drops the guard at 1 or 2
		// (2/199) while hp is at least 1. Otherwise the guard rises unless both SA flags are set.
		if ((collision.gameObject.tag == "Buki" && BoxerCtrl.hp >= 1 && rand < 3 && !BoxerCtrl2.SA) || (collision.gameObject.tag == "tyotto" && BoxerCtrl.hp >= 1 && rand < 3 && !BoxerCtrl2.SA) || (collision.gameObject.tag == "Tobidougu" && BoxerCtrl.hp >= 1 && rand < 3 && !BoxerCtrl2.SA))
		{
			Bougyohantei = false;
		}
		else if (!BoxerCtrl2.SA || !BoxerCtrl3.SA) 
		{
			Bougyohantei = true;
		}
		// Decides "ue" hits only, after the first test: one drops guard when rand < 7, a 6/199
		// chance.
		if (collision.gameObject.tag == "ue" && BoxerCtrl.hp >= 1 && !BoxerCtrl2.SA && rand < 7 && !BoxerCtrl.Bougyo) 
		{
			Bougyohantei = false;
		}		
		else if (collision.gameObject.tag == "ue" && !BoxerCtrl2.SA && !BoxerCtrl.SA) 
		{
			Bougyohantei = true;
		}
	}
}
