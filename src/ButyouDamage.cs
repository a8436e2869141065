/*
 * Tracks hit points and reactions of a body whose guard and jump requests come from a
 * Butyoubougyohantei found every frame. Update plays "Butyoubougyo" or "Butyouattackkick" for
 * those requests and mirrors them into Bougyo and Jump, which that object reads to clear its
 * flags. Collisions subtract hp, spawn a hit or guard effect at each contact point and start
 * damage animations, and UpdateHealthBar rescales the "HealthBarBoxer" sprite. Once hp is below
 * 5000, Update slows time briefly, then fires "Dead" and may update the "men" PlayerPrefs key. A
 * separate timer fires "Bakuha" every 25 seconds.
 */
using UnityEngine;

public class ButyouDamage : MonoBehaviour {

	/// <summary>
	/// Spawned at each contact point of an unguarded hit; rocket2 is spawned instead when Bougyo is
	/// set.
	/// </summary>
	public Rigidbody2D rocket;
	public Rigidbody2D rocket2;
	
	private SpriteRenderer healthBar;
	/// <summary>
	/// Bar scale captured in Start; the bar's x is later this value times hp/Maxhp.
	/// </summary>
	private Vector3 healthScale;
	
	public float hp = 5000;
	public float Maxhp = 5000;
	public float BukiDamage = 10;
	public float TobidouguDamage = 20;
	public float yoko = 600;
	public float ue = 200;
	public bool Jump;
	public bool SA;
	public bool Bougyo = true;
	public float time = 0;
	public float time2 = 0;
	public float time3 = 0;

	private Butyoubougyohantei Bougyohantei;
	
	// Use this for initialization
	void Start ()
	{
		healthBar = GameObject.Find ("HealthBarBoxer").GetComponent<SpriteRenderer>();
		healthScale = healthBar.transform.localScale;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Looked up every frame; its flags request a guard or a jump, and it clears them in its
		// own Update once it sees Bougyo or Jump set here.
		Bougyohantei = FindObjectOfType<Butyoubougyohantei>();
		
		if (Bougyohantei.Bougyohantei) 
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("Butyoubougyo");
			Bougyo = true;
		}
		else
		{
			Bougyo = false;
		}
		
		if (Bougyohantei.Jumphantei) 
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("Butyouattackkick");
			Jump = true;
		}
		else
		{
			Jump = false;
		}
		
		if (hp < 5000) 
		{
			// Time.deltaTime is scaled, so at timeScale 0.05 reaching 0.1 takes about 0.1/0.05 = 2
			// real seconds. After that, unless SA is set, "Dead" is triggered every frame.
			time2 = time2 + Time.deltaTime;
			if(time2 < 0.1f)
			{
				Time.timeScale = 0.05f;
			}
			else if(!SA)
			{
				Time.timeScale = 1;
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger ("Dead");
			}
			// Only a stored value of 3 satisfies this test, and it is raised to 4; a missing key
			// reads as 1 and is left unchanged.
			int men = PlayerPrefs.GetInt("men", 1);
			if(men > 2 && men < 4){
				PlayerPrefs.SetInt("men", 4);
			}
		}
		
		time3 = time3 + Time.deltaTime;
		if (time3 > 25) 
		{
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Bakuha");
			time3 = 0;
		}
		
		
	}
	
	//ダメージ処理
	void OnCollisionStay2D(Collision2D collision)
	{
		// hp falls by BukiDamage on every stay callback, so damage grows with contact time: 10 per
		// physics step at the default.
		if(collision.gameObject.tag == "Buki" || collision.gameObject.tag == "tyotto" || collision.gameObject.tag == "ue")
		{
			hp = hp - BukiDamage;
			UpdateHealthBar();
			
			time = time + Time.deltaTime;
			if (time >= 1 && hp > 5010) 
			{
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger ("Kawashi");
				time = 0;
			}
		}
		
		if(collision.gameObject.tag == "ue" && hp > 5010)
		{
			GetComponent<Rigidbody2D>().velocity = transform.up * ue; 
		}
		//横回り込んだら
		if (collision.gameObject.tag == "yoko" & hp >= 1 && !SA && hp > 5010)
		{		
			Animator anim = GetComponent<Animator>();
			anim.Play ("ButyouDamage");
		}
		//横回り込んだらぶつかり処理
		if (collision.gameObject.tag == "yoko" && hp >= 1 && hp > 5010)
		{		
			GetComponent<Rigidbody2D>().AddForce(Vector2.right * yoko);
		}
		
		//横回り込んだら
		if (collision.gameObject.tag == "yokohidari" && !SA && hp > 5010)
		{		
			Animator anim = GetComponent<Animator>();
			anim.Play ("ButyouDamage");
		}
		//横回り込んだらぶつかり処理
		if (collision.gameObject.tag == "yokohidari" && hp > 5010)
		{		
			GetComponent<Rigidbody2D>().AddForce(Vector2.right * -yoko);
		}

		// "Down" fires only inside narrow hp bands; with Maxhp 5000 these are about 3759.4 to
		// 3846.2 (5000/1.33 to 5000/1.3) and 2890.2 to 2941.2.
		if (collision.gameObject.tag == "tyotto" && hp < Maxhp / 1.3 && hp > Maxhp / 1.33) 
		{		
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Down");
		}
		if (collision.gameObject.tag == "tyotto" && hp < Maxhp / 1.7 && hp > Maxhp / 1.73) 
		{		
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("Down");
		}
	}

	//ダメージ処理
	void OnCollisionEnter2D(Collision2D collision)
	{	
		//ダメージ時のエフェクト
		if (collision.gameObject.tag == "Buki" && !Bougyo || collision.gameObject.tag == "tyotto" && !Bougyo || collision.gameObject.tag == "Tobidougu" && !Bougyo || collision.gameObject.tag == "yoko" && !Bougyo || collision.gameObject.tag == "yokohidari" && !Bougyo || collision.gameObject.tag == "ue" && !Bougyo)
		{
			// && binds tighter than ||, so each tag clause carries its own Bougyo test; one effect
			// is spawned per contact point.
			foreach (ContactPoint2D contact in collision.contacts)
			{
				Instantiate(rocket, contact.point, Quaternion.Euler (new Vector3(0,0,0)));			//これによって衝突時に弾を生成
			}
		}
		//ダメージ時のエフェクト
		if (collision.gameObject.tag == "Buki" && Bougyo || collision.gameObject.tag == "tyotto" && Bougyo || collision.gameObject.tag == "Tobidougu" && Bougyo || collision.gameObject.tag == "yoko" && Bougyo || collision.gameObject.tag == "yokohidari" && Bougyo || collision.gameObject.tag == "ue" && Bougyo) 
		{	
			foreach (ContactPoint2D contact in collision.contacts)
			{
				Instantiate(rocket2, contact.point, Quaternion.Euler (new Vector3(0,0,0)));			//これによって衝突時に弾を生成			
			}
		}

		
		if(collision.gameObject.tag == "Buki" && hp > 5010 && !Bougyo && !SA && time < 3|| collision.gameObject.tag == "tyotto" && hp > 5010 && !Bougyo && !SA && time < 3 || collision.gameObject.tag == "Tobidougu" && hp > 5010 && !Bougyo && !SA && time < 3)
		{
			Animator anim = GetComponent<Animator>();
			anim.Play ("ButyouDamage");
		}
		
		//当たると体力が減る
		if(collision.gameObject.tag == "Tobidougu" && hp >= 1)
		{
			// A "Tobidougu" hit costs TobidouguDamage once per entry, and only while hp is at
			// least 1.
			hp = hp - TobidouguDamage;
			UpdateHealthBar();
		}	
		
		// "shibire" needs Bougyo off, while "ue" needs only SA off.
		if(collision.gameObject.tag == "shibire" && !Bougyo || collision.gameObject.tag == "ue" && !SA)
		{
			Animator anim = GetComponent<Animator>();
			anim.SetTrigger ("shibire");
		}
		
	}
	
	//体力バーの処理
	public void UpdateHealthBar() {
		
		// Scaling stops once hp reaches 0, leaving the last positive width; hp 2500 of 5000 sets x
		// to half of healthScale.x.
		if(hp > 0)
		{
			healthBar.transform.localScale = new Vector3(healthScale.x * hp / Maxhp * 1, 1, 1);
		}
		
	}		
}
