/*
 * Drives both heroes through Engine frames and checks their movement, attacks, guarding, damage
 * and hp bookkeeping. Hero builds a hero by name, along with the named pads, bar, gun and effect
 * prefabs that its scripts look up. Each test then steers it with Push and Release or Engine
 * input. It reads back the Rigidbody2D, Animator, Spawned copies and PlayerPrefs. Pads are found
 * by name, so each must exist once before Push is used, and several asserts index Spawned.copies
 * in the order the copies were made.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The heroes Aikawa and Taniguchi, hero health and game over.</summary>
public class HeroTests : GameTest
{
	/// <summary>The hero (kyara below 2 Aikawa, else Taniguchi) standing on the ground, with its pad, bar and gun.</summary>
	GameObject Hero (string who)
	{
		// Only the non-Aikawa path saves kyara, as 2; Aikawa runs with nothing saved.
		bool aikawa = who == "Aikawa";
		if (!aikawa) PlayerPrefs.SetInt ("kyara", 2);
		if (aikawa) { Add<jumpButton2> ("JumpPad"); Add<AButton2> ("KickPad"); Add<BButton2> ("PunchPad"); }
		else { Add<jumpButton> ("JumpPad"); Add<Abutton> ("KickPad"); Add<BButton> ("PunchPad"); }
		Add<UnderButton> ("UnderPad");
		var left = Add<LeftButton> ("LeftPad");
		var right = Add<RightButton> ("RightPad");
		Add<SpriteRenderer> ("HealthBaraikawa");
		Type move = aikawa ? typeof (kihon) : typeof (vellarexkihon);
		// The mover type is kept so the same component can be fetched back for the field writes
		// below.
		hero = Make (who, "Player", typeof (Animator), typeof (Rigidbody2D), move, aikawa ? typeof (Damage) : typeof (vellarexDamage));
		Component mover = hero.GetComponent (move);
		// Public fields are filled by reflection: rocket gets the Hit prefab and rocket2 the Guard
		// prefab, which the hit test counts.
		Set (mover, "Lpad", left);
		Set (mover, "Rpad", right);
		Set (mover, "rocket", Effect ("Hit"));
		Set (mover, "rocket2", Effect ("Guard"));
		// The gun is a child of the hero; only Aikawa's gun also gets a ShotLeft prefab.
		var gun = new GameObject ("Gun");
		gun.transform.parent = hero.transform;
		Component g = gun.AddComponent (aikawa ? typeof (Gun) : typeof (vellarexGun));
		Set (g, "rocket", Effect ("Shot"));
		if (aikawa) Set (g, "rocket2", Effect ("ShotLeft"));
		ground = Make ("Ground", "ground");
		Engine.Contact (hero, ground);
		// Two frames run before returning, so the hp test can read the bar's scale at once.
		Engine.Frames (2);
		return hero;
	}

	/// <summary>
	/// Throws when the field is absent, since GetField then returns null, so a renamed field fails
	/// at setup.
	/// </summary>
	static void Set (object target, string field, object value) { target.GetType ().GetField (field).SetValue (target, value); }

	static void Push (string pad) { GameObject.Find (pad).SendMessage ("StartPush"); }

	static void Release (string pad) { GameObject.Find (pad).SendMessage ("StopPush"); }

	Vector2 Velocity { get { return hero.GetComponent<Rigidbody2D> ().velocity; } }

	/// <summary>Walk, turn, jump once, punch, kick, guard while held, and the gun, from the pad.</summary>
	void PlaysFromThePad (string who, string kickState, Type jumpPad)
	{
		Hero (who);
		Animator anim = Anim (hero);
		// Twenty frames of walking right should give an x speed between 3 and 3.7 and a facing
		// scale of 0.8.
		Push ("RightPad");
		Engine.Frames (20);
		Assert.InRange (Velocity.x, 3f, 3.7f);
		Assert.True (hero.transform.position.x > 1);
		Assert.Equal (0.8f, hero.transform.localScale.x);
		Assert.True (anim.GetBool ("Hatsudou"));
		// Punching while walking fires one Shot; it is the test's first copy, hence index 0,
		// moving at 20.
		Push ("PunchPad");
		Engine.Frames (2);
		Assert.True (anim.GetBool ("Panch2"));
		Assert.Equal (1, Copies ("Shot"));
		Assert.Equal (20, Spawned.copies [0].GetComponent<Rigidbody2D> ().velocity.x);
		Release ("RightPad");
		Push ("LeftPad");
		Engine.Frame ();
		Release ("LeftPad");
		Assert.Equal (-0.8f, hero.transform.localScale.x);

		// JumpButton is read by reflection and must be false after the jump; this is the check
		// behind jumping once.
		Push ("JumpPad");
		Engine.Frames (5);
		Assert.True (anim.GetBool ("Jump"));
		Assert.Equal (6, Velocity.y, 3);
		Assert.False ((bool)jumpPad.GetField ("JumpButton").GetValue (GameObject.Find ("JumpPad").GetComponent (jumpPad)));

		// A second passes so the jump is over before the kick state is checked.
		Engine.Seconds (1);
		Push ("KickPad");
		Engine.Frame ();
		Assert.Equal (kickState, anim.currentState);

		Push ("UnderPad");
		Engine.Frames (5);
		Assert.True (anim.GetBool ("Bougyo"));
		Release ("UnderPad");
		Engine.Frame ();
		Assert.False (anim.GetBool ("Bougyo"));
	}

	[Fact]
	public void AikawaWalksTurnsJumpsOnceAttacksGuardsAndShootsFromThePad ()
	{
		PlaysFromThePad ("Aikawa", "playerkick ", typeof (jumpButton2));
	}

	[Fact]
	public void TaniguchiWalksTurnsJumpsOnceAttacksGuardsAndShootsFromThePad ()
	{
		PlaysFromThePad ("Taniguchi", "playerkick ", typeof (jumpButton));
	}

	[Fact]
	public void TheKeyboardWalksTurnsJumpsOnceAndGuards ()
	{
		Hero ("Aikawa");
		var k = hero.GetComponent<kihon> ();
		// Holding Fire2 alone walks right at the pad's speed; a Horizontal of -1 turns the hero to
		// scale -0.85, and Fire3 guards until Fire2 is let go.
		Engine.HoldButton ("Fire2");
		Engine.Frames (10);
		Assert.InRange (Velocity.x, 3f, 3.7f);
		Engine.SetAxis ("Horizontal", -1);
		Engine.HoldButton ("Jump");
		Engine.Frames (5);
		Assert.False (k.facingRight);
		Assert.Equal (-0.85f, hero.transform.localScale.x);
		Assert.Equal (6, Velocity.y, 3);
		Engine.HoldButton ("Fire3");
		Engine.Frame ();
		Assert.True (k.Bougyo);
		Engine.HoldButton ("Fire2", false);
		Engine.Frame ();
		Assert.False (k.Bougyo);
	}

	[Theory]
	[InlineData ("Aikawa")]
	[InlineData ("Taniguchi")]
	public void HitsHurtUnlessGuardedOrUnderSuperArmour (string who)
	{
		Hero (who);
		Animator anim = Anim (hero);
		// (tag, guarding, super armour, hurt, hit effects, guard effects); each hit has two contact points.
		foreach (var (tag, guard, armour, hurt, hits, guards) in new [] {
			("Buki", false, false, true, 2, 0), ("Buki", true, false, false, 0, 2), ("Buki", false, true, false, 2, 0),
			("ue", false, false, false, 0, 0), ("ue", true, false, true, 2, 2), ("Mono", false, false, false, 0, 0) }) {
			// Copies are cleared each round so the counts belong to this blow, and Idle is
			// replayed so an earlier Damage state can't pass. For example, a guarded Buki gives 0
			// hits and 2 guards, and ue hurts only when guarded.
			Spawned.copies.Clear ();
			anim.Play ("Idle");
			Set (hero.GetComponent (who == "Aikawa" ? typeof (kihon) : typeof (vellarexkihon)), "SA", armour);
			// Guard is pushed a frame before contact, so it is already up when the blow lands.
			if (guard) Push ("UnderPad");
			Engine.Frame ();
			GameObject blow = Make ("Blow", tag);
			// Two contact points at heights 0 and 1 give the counts of 2 in the table.
			Engine.Contact (hero, blow, new Vector2 (1, 0), new Vector2 (1, 1));
			Engine.Frame ();
			Engine.EndContact (hero, blow);
			Engine.Frame ();
			if (guard) Release ("UnderPad");
			Assert.True (hurt == (anim.currentState == "Damage"), tag + (guard ? " guarded" : "") + (armour ? " SA" : ""));
			Assert.Equal (hits, Copies ("Hit"));
			Assert.Equal (guards, Copies ("Guard"));
			// The copy at index 1 is expected at height 1, the second contact point.
			if (hits > 0) Assert.Equal (1f, Spawned.copies [1].transform.position.y);
		}
	}

	[Theory]
	[InlineData ("Aikawa")]
	[InlineData ("Taniguchi")]
	public void LongContactKnocksDownAndTyottoThrowsBackFromTheEnemy (string who)
	{
		Hero (who);
		Animator anim = Anim (hero);
		Make ("Other", "Enemy").transform.position = new Vector3 (-5, 0, 0);
		GameObject blow = Make ("Blow", "Buki");
		Engine.Contact (hero, blow);
		// Unbroken Buki contact sets Down between 1.9 and 2.1 seconds.
		Engine.Seconds (1.9f);
		Assert.False (anim.GetBool ("Down"));
		Engine.Seconds (0.2f);
		Assert.True (anim.GetBool ("Down"));
		Engine.EndContact (hero, blow);
		// A tyotto body at x 5, with the Enemy at -5, gives an x velocity of exactly -500 two
		// frames later.
		GameObject big = Make ("Big", "tyotto");
		big.transform.position = new Vector3 (5, 0, 0);
		Engine.Contact (hero, big);
		Engine.Frames (2);
		Assert.Equal (-500, Velocity.x, 3);
	}

	[Fact]
	public void GunsShootTheWayTheyAreHeld ()
	{
		Hero ("Aikawa");
		// Holding LeftPad while punching fires ShotLeft, the only copy, at -20.
		Push ("LeftPad");
		Push ("PunchPad");
		Engine.Frames (2);
		Assert.Equal (1, Copies ("ShotLeft"));
		Assert.Equal (-20, Spawned.copies.Single ().GetComponent<Rigidbody2D> ().velocity.x);
		Release ("LeftPad");
		// Punching in the air with neither side held plays Shoot but makes no shot.
		Engine.EndContact (hero, ground);
		Engine.Frame ();
		// The first punch's Shoot trigger is reset, so GetBool reflects only the airborne punch.
		Anim (hero).ResetTrigger ("Shoot");
		Push ("PunchPad");
		Engine.Frames (2);
		Assert.True (Anim (hero).GetBool ("Shoot"));
		Assert.Single (Spawned.copies);
		// The keyboard fires in the air the way the hero faces.
		Engine.HoldButton ("Fire1");
		Engine.Frame ();
		Assert.Equal (1, Copies ("Shot"));
	}

	[Fact]
	public void TaniguchiStrikesZanneikenAfterAnAirDashAndTheGuardSpecialOnce ()
	{
		Hero ("Taniguchi");
		var v = hero.GetComponent<vellarexkihon> ();
		Animator anim = Anim (hero);
		// In the air, right is pushed, released and pushed again over three frames; the second
		// push enters the dash state and sets zaneiken.
		Engine.EndContact (hero, ground);
		Push ("RightPad");
		Engine.Frame ();
		Release ("RightPad");
		Engine.Frame ();
		Push ("RightPad");
		Engine.Frame ();
		Assert.Equal ("playerzanneiken migi", anim.currentState);
		Assert.True (v.zaneiken);
		Push ("KickPad");
		Engine.Frame ();
		Assert.True (anim.GetBool ("zaneiken"));
		Release ("RightPad");

		// With UnderPad held, a punch before 1.9 seconds doesn't start the special but one after
		// 2.1 does; three seconds after Idle is replayed, a third punch leaves Idle.
		Push ("UnderPad");
		Engine.Seconds (1.9f);
		Push ("PunchPad");
		Engine.Frame ();
		Assert.NotEqual ("taniguchtyouhitu2", anim.currentState);
		Engine.Seconds (0.2f);
		Push ("PunchPad");
		Engine.Frame ();
		Assert.Equal ("taniguchtyouhitu2", anim.currentState);
		anim.Play ("Idle");
		Engine.Seconds (3);
		Push ("PunchPad");
		Engine.Frame ();
		Assert.Equal ("Idle", anim.currentState);
	}

	[Fact]
	public void TaniguchisShurikenFliesAndVanishes ()
	{
		// After half a second the shuriken moves at 2 and has passed x 0.9, and it is gone by 0.9
		// seconds; the second one is removed after touching a ground-tagged wall.
		var shuriken = Make ("Shuriken", "Tobidougu", typeof (Rigidbody2D), typeof (vellarexstart), typeof (vellarexsyuriken));
		Engine.Seconds (0.5f);
		Assert.Equal (2, shuriken.GetComponent<Rigidbody2D> ().velocity.x);
		Assert.True (shuriken.transform.position.x > 0.9f);
		Engine.Seconds (0.4f);
		Assert.True (shuriken == null);
		var other = Make ("Shuriken", "Tobidougu", typeof (vellarexsyuriken));
		GameObject wall = Make ("Wall", "ground");
		Engine.Contact (other, wall);
		Engine.Frame ();
		Engine.EndContact (other, wall);
		Engine.Frame ();
		Assert.True (other == null);
	}

	[Theory]
	[InlineData ("Aikawa", 2, "0-6.Gameover2")]
	[InlineData ("Taniguchi", 1, "0-6.Gameover1")]
	public void HpComesFromHpnowHitsShrinkTheBarFinishSavesAndDeathEndsInGameOver (string who, int defeats, string gameOver)
	{
		// hpnow 3500 puts the bar at 0.5, that is 3500 / 7000, and makesuu picks which game over
		// level loads.
		PlayerPrefs.SetFloat ("hpnow", 3500);
		PlayerPrefs.SetInt ("makesuu", defeats);
		Hero (who);
		Transform bar = GameObject.Find ("HealthBaraikawa").transform;
		Assert.Equal (0.5f, bar.localScale.x, 3);
		GameObject blow = Make ("Blow", "Buki");
		Engine.Contact (hero, blow);
		// After eleven frames of Buki, one Tobidougu and a Finish contact, the saved hpnow must be
		// 3380, 3500 less 100 and 20, giving a bar of about 0.483.
		Engine.Frames (11);
		Engine.EndContact (hero, blow);
		Engine.Contact (hero, Make ("Shot", "Tobidougu"));
		Engine.Contact (hero, Make ("Exit", "Finish"));
		Engine.Frames (2);
		Assert.Equal (3500 - 100 - 20, PlayerPrefs.GetFloat ("hpnow", 0));
		Assert.Equal (3380f / 7000, bar.localScale.x, 3);

		// Seven more seconds of contact bring the bar to 10 / 7000 and set Dead. Time then runs
		// below 0.1 and no level loads until, within ten seconds, the game over level loads, hpnow
		// returns to 7000 and timeScale to 1.
		Engine.Contact (hero, blow);
		Engine.Seconds (7);
		Assert.Equal (10f / 7000, bar.localScale.x, 4);
		Assert.True (Anim (hero).GetBool ("Dead"));
		Assert.Equal ("", Application.loadedLevelName);
		Assert.True (Time.timeScale < 0.1f);
		Engine.Seconds (10);
		Assert.Equal (gameOver, Application.loadedLevelName);
		Assert.Equal (7000, PlayerPrefs.GetFloat ("hpnow", 0));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void HpIsRefilledWhereTheScriptsSay ()
	{
		foreach (var (script, hp) in new [] { (typeof (hpkaihuku), 7000f), (typeof (Boss1Dead), 7000f), (typeof (BoxerDead), 7000f),
			(typeof (ButyouDead), 7000f), (typeof (mihoDead), 10000f), (typeof (Boss1ugokiring), 10000f) }) {
			// Each script runs in a reset Engine with hpnow at 1, so the value after one frame
			// comes from that script alone; scripts named …Dead must also remove their object.
			Engine.Reset ();
			PlayerPrefs.SetFloat ("hpnow", 1);
			GameObject go = Make (script.Name, "Untagged", typeof (Animator), script);
			Engine.Frame ();
			Assert.Equal (hp, PlayerPrefs.GetFloat ("hpnow", 0));
			Assert.Equal (script.Name.EndsWith ("Dead"), go == null);
		}
	}
}
