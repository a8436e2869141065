using UnityEngine;

/// <summary>
/// Boss hp, lowered by the hits; TextKOarima reads it.
/// </summary>
public class arimadamage : MonoBehaviour {
	public float hp = 5000f;
	public float BukiDamage = 10f;
	public float TobidouguDamage = 20f;
	
	void OnCollisionStay2D(Collision2D collision) { 
		// Stay fires every physics step while touching, so these tags drain BukiDamage per step.
		if (collision.gameObject.tag  == "Buki" ||     collision.gameObject.tag  == "tyotto" ||    collision.gameObject.tag  == "ue") {
			
			hp -= BukiDamage;
		}
	}
	void OnCollisionEnter2D(Collision2D collision){
		
		if (collision.gameObject.tag  == "Tobidougu" && hp >= 1) {
			
			hp -= TobidouguDamage;
		}
	}
}
