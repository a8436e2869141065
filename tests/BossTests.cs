/*
 * Drives each boss script through scripted frames and checks what it leaves behind: its animator
 * states and flags, its velocity and facing, its hp, the health bar's scale, the "men" progress
 * count in PlayerPrefs and the scene's time scale. Each test builds a small scene with the
 * GameTest helpers, advances it with Engine.Frame, Frames or Seconds, and feeds collisions through
 * Engine.Contact, Engine.Trigger and Engine.EndContact. Hit is given a condition that decides when
 * the hitting ends, so a test can hit until hp crosses a threshold. Tests that loop over several
 * bosses call Engine.Reset at the top of each pass, so no scene or input carries over from one
 * boss to the next.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The bosses.</summary>
public class BossTests : GameTest
{
	/// <summary>
	/// Reads the stage count as the boss scripts leave it; when no test has set "men", GetInt
	/// returns the default 1.
	/// </summary>
	static int Men { get { return PlayerPrefs.GetInt ("men", 1); } }

	[Fact]
	public void FirstBossTurnsWalksAtTheHeroTakesHitsDiesAndTheStageEnds ()
	{
		Transform bar = Bar ("HealthBarBoss1");
		GameObject boss = Boss ("Enemy", 5, typeof (Boss1ugoki), typeof (Boss1Damage), typeof (Boss1Dead));
		// Boss1Dead stays off until the death checks are done, so the boss stays in the scene
		// while its dying states and the slowed time are checked.
		boss.GetComponent<Boss1Dead> ().enabled = false;
		GameObject end = Watch (typeof (end1no3)), aidle = Watch (typeof (Boss1end));
		// Ten frames give the boss time to turn towards the hero and to start its walk; the
		// asserts after this read the state it reached.
		Engine.Frames (10);
		Assert.Equal ("Boss1start", Anim (boss).currentState);
		Assert.Equal (-1, boss.transform.localScale.x);
		Assert.True (Anim (boss).GetBool ("atari"));
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);

		var health = boss.GetComponent<Boss1Damage> ();
		// The Buki hits keep going until hp reaches zero or below; the next assert checks that hp
		// stops at exactly 0 and never goes negative.
		Hit (boss, "Buki", () => health.hp <= 0);
		Assert.Equal (0, health.hp);
		Assert.True (Anim (boss).GetBool ("Damage"));
		Assert.Equal (1, Copies ("Hit"));
		// The expected bar scale is 2 * 10 / 5000 = 0.004, checked to five decimals.
		Assert.Equal (2 * 10f / 5000, bar.localScale.x, 5);
		Engine.Frame ();
		// One frame after the kill, "men" goes from the default 1 to 2 and time is slowed to 0.05.
		Assert.Equal (2, Men);
		Assert.Equal (0.05f, Time.timeScale);
		Assert.Null (end.GetComponent<Animator> ().currentState);
		// After 2.2 seconds the slow motion has ended: the Dead flag is set and timeScale is back
		// at 1.
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead"));
		Assert.Equal (1, Time.timeScale);

		boss.GetComponent<Boss1Dead> ().enabled = true;
		Engine.Frames (2);
		// Object's == operator counts a destroyed object as null, so this holds once the destroy
		// queue has run at the end of a frame, even though the reference itself is not null.
		Assert.True (boss == null);
		Assert.Equal ("endBoss1", Anim (end).currentState);
		Assert.Equal ("endBoss1aidle", Anim (aidle).currentState);
	}

	[Fact]
	public void FirstBossAttacksOnlyInItsBandAndKicksOnContact ()
	{
		GameObject boss = Boss ("Enemy", -2, typeof (Boss1ugoki));
		Engine.Frames (3);
		Assert.False (Anim (boss).GetBool ("Attack"));
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x < 0);
		boss.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		// The hero is placed 1.15 units to the boss's left once the boss has stopped, which puts
		// it inside the attack band; after three frames at its starting distance Attack was still
		// off.
		hero.transform.position = new Vector3 (boss.transform.position.x - 1.15f, 0, 0);
		Engine.Frames (20);
		Assert.True (Anim (boss).GetBool ("Attack"));
		Assert.False (Anim (boss).GetBool ("Kick"));
		// Kick only turns on after a contact with the hero, and it needs one more frame to be
		// handled.
		Engine.Contact (boss, hero);
		Engine.Frame ();
		Assert.True (Anim (boss).GetBool ("Kick"));
	}

	[Fact]
	public void BossHitsHonourSuperArmourAndShotsStopAtZero ()
	{
		Bar ("HealthBarBoss1");
		GameObject boss = Boss ("Enemy", 5, typeof (Boss1Damage));
		var health = boss.GetComponent<Boss1Damage> ();
		// With super armour on, the Buki hits bring hp below 5000 but no Damage animation plays.
		health.SA = true;
		Hit (boss, "Buki", () => health.hp < 5000);
		Assert.False (Anim (boss).GetBool ("Damage"));
		health.SA = false;
		Hit (boss, "Tobidougu", () => true);
		Assert.True (Anim (boss).GetBool ("Damage"));
		// A single shot takes 30 off the starting 5000, which leaves 4970.
		Assert.Equal (4970, health.hp);
		// With hp at 0.5, the trigger is reset so that the next asserts show whether a shot or a
		// shibire hit still sets Damage; hp must stay at 0.5.
		health.hp = 0.5f;
		Anim (boss).ResetTrigger ("Damage");
		Hit (boss, "Tobidougu", () => true);
		Hit (boss, "shibire", () => true);
		Assert.Equal (0.5f, health.hp);
		Assert.False (Anim (boss).GetBool ("Damage"));
		Assert.True (Anim (boss).GetBool ("shibire"));
	}

	[Fact]
	public void FirstBossVariantsTurnTheirOwnWayAndTheRushKeepsSpeedingUp ()
	{
		// Player on the right: Boss1ugoki2 and Boss1aidle turn, Boss1ugokiring keeps facing; on the left only the ring boss turns.
		foreach (var (script, right, left) in new [] { (typeof (Boss1ugoki2), -1, 1), (typeof (Boss1aidle), -1, 1), (typeof (Boss1ugokiring), 1, -1) }) {
			// Every variant gets a fresh scene, because the hero is moved to the left during each
			// pass.
			Engine.Reset ();
			GameObject boss = Boss ("Enemy", 3, script);
			Engine.Frames (2);
			// localScale.x is 1 or -1, the way the boss faces; the tuple gives the value expected
			// with the hero on the right and then on the left.
			Assert.Equal (right, boss.transform.localScale.x);
			hero.transform.position = new Vector3 (-3, 0, 0);
			Engine.Frames (2);
			Assert.Equal (left, boss.transform.localScale.x);
		}
		// Made after the loop, so the rush runs in the scene of the last variant; eleven frames of
		// speeding up are expected to reach 10 along x, checked to three decimals.
		GameObject rush = Make ("Rush", "Enemy", typeof (Rigidbody2D), typeof (Boss1hissatsu));
		Engine.Frames (11);
		Assert.Equal (10, rush.GetComponent<Rigidbody2D> ().velocity.x, 3);
	}

	[Fact]
	public void EachBossMovesMenOnOnlyFromItsOwnStep ()
	{
		// (damage script, the guard detectors it reads, bar, men it moves from, to)
		foreach (var (script, companions, bar, from, to) in new [] {
			(typeof (Boss1Damage), new Type[0], "HealthBarBoss1", 1, 2),
			(typeof (BoxerDamage), new [] { typeof (bougyohantei) }, "HealthBarBoxer", 2, 3),
			(typeof (ButyouDamage), new [] { typeof (Butyoubougyohantei) }, "HealthBarBoxer", 3, 4),
			(typeof (ZendadexDamage), new Type[0], "HealthBarBoss1", 4, 5),
			(typeof (mihoDamage), new [] { typeof (mihobougyohantei) }, "HealthBarBoxer", 5, 6),
			(typeof (rusifadamage), new Type[0], "HealthBarBoxer", 6, 7),
			(typeof (Powetdamage), new [] { typeof (PowetBougyohantei) }, "HealthBarBoxer", 1, 8) })
			foreach (int men in new [] { from - 1, from, to }) {
				// Each pass starts from a reset scene and then sets "men" to one of the three
				// values being tried.
				Engine.Reset ();
				PlayerPrefs.SetInt ("men", men);
				Bar (bar);
				GameObject boss = Boss ("Enemy", 5, script);
				// Make with an empty companions array gives a bare detector object, so all bosses
				// share one setup.
				Make ("Detector", "Untagged", companions);
				FieldInfo hp = script.GetField ("hp");
				// Each damage script is handed hp -1 through reflection, since the scripts share
				// no common type; SetValue takes a boxed float, so the field must be a float.
				hp.SetValue (boss.GetComponent (script), -1f);
				Engine.Frames (2);
				// A boss may move men on only from its own step. For Boss1Damage (1 to 2): men 0
				// stays 0, men 1 becomes 2, men 2 stays 2. For Powetdamage (1 to 8): men 1 becomes
				// 8 and men 0 and 8 stay as they are.
				Assert.True ((men == from ? to : men) == Men, script.Name + " from men " + men + " left " + Men);
			}
	}

	[Fact]
	public void RingBoxerWalksInTakesHitsGoesDownDiesAndTheRingEnds ()
	{
		// Set to 2 so the boxer starts on its own step; the kill moves it to 3.
		PlayerPrefs.SetInt ("men", 2);
		Transform bar = Bar ("HealthBarBoxer");
		GameObject boxer = Boss ("Enemy", -4, typeof (Boxerugoki), typeof (BoxerDamage));
		Make ("Detector", "Untagged", typeof (bougyohantei));
		GameObject music = Watch (typeof (endringmusic)), count = Watch (typeof (ringdowncount)), butyou = Watch (typeof (Butyoumukae)), start = Watch (typeof (startring));
		Engine.Frames (3);
		Assert.Equal ("Boxerstart", Anim (boxer).currentState);
		Assert.Equal ("startring", Anim (start).currentState);
		Assert.Null (Anim (music).currentState);
		Assert.True (boxer.GetComponent<Rigidbody2D> ().velocity.x < 0);

		var health = boxer.GetComponent<BoxerDamage> ();
		// The hits go on until hp is below 1, which sends the boxer Down rather than straight to
		// Dead.
		Hit (boxer, "Buki", () => health.hp < 1);
		Assert.True (Anim (boxer).GetBool ("Down"));
		Assert.Equal (2 * 10f / 5000, bar.localScale.x, 5);
		Engine.Frame ();
		Assert.Equal (3, Men);
		Assert.Equal (0.05f, Time.timeScale);
		Engine.Seconds (2.2f);
		Assert.True (Anim (boxer).GetBool ("Dead"));
		Assert.Equal ("endringmusic", Anim (music).currentState);
		Assert.Equal ("endring", Anim (count).currentState);
		Assert.Equal ("Butyoumukae", Anim (butyou).currentState);
	}

	[Fact]
	public void BossesGuardTheHitsTheirDetectorsCall ()
	{
		// (mover, damage, its guard detector, bar, guard state)
		foreach (var (mover, damage, detector, bar, guard) in new [] {
			(typeof (Boxerugoki), typeof (BoxerDamage), typeof (bougyohantei), "HealthBarBoxer", "Bougyo"),
			(typeof (Butyouugoki), typeof (ButyouDamage), typeof (Butyoubougyohantei), "HealthBarBoxer", "Butyoubougyo"),
			(typeof (mihougoki), typeof (mihoDamage), typeof (mihobougyohantei), "HealthBarBoxer", "mihobougyo"),
			(typeof (mihojrugoki), typeof (mihojrDamage), typeof (mihojrbougyohantei), "HealthBarmihojr", "mihojrbougyo"),
			(typeof (Powetugoki), typeof (Powetdamage), typeof (PowetBougyohantei), "HealthBarBoxer", "PowetBougyo") }) {
			Engine.Reset ();
			// The spawned copies are emptied for each boss, so the Guard and Hit counts checked
			// below start from zero every pass.
			Spawned.copies.Clear ();
			Bar (bar);
			GameObject boss = Boss ("Enemy", -4, mover, damage);
			GameObject watcher = Make ("Detector", "Untagged", detector);
			GameObject blow = Make ("Blow", "Buki");
			Engine.Frame ();
			// The detector's trigger has to see the blow a frame before the boss is touched, so
			// the boss is already in its guard state when the contact arrives.
			Engine.Trigger (watcher, blow);
			Engine.Frame ();
			Assert.Equal (guard, Anim (boss).currentState);
			Engine.Contact (boss, blow);
			Engine.Frame ();
			Assert.True (Copies ("Guard") == 1 && Copies ("Hit") == 0, damage.Name + " took the hit unguarded");
			// The guarded hit must leave the detector's Bougyohantei flag cleared, so it cannot
			// guard a later hit on its own.
			Assert.False ((bool)detector.GetField ("Bougyohantei").GetValue (watcher.GetComponent (detector)));
			// The contact is ended so the random-guard loop below starts without a blow still
			// touching the boss.
			Engine.EndContact (boss, blow);
			// A weapon or a shot is mostly guarded, but a low roll lets it through now and then.
			FieldInfo guarded = damage.GetField ("Bougyo");
			foreach (string tag in new [] { "Buki", "Tobidougu" }) {
				GameObject next = Make ("Blow", tag);
				var seen = new System.Collections.Generic.HashSet<bool> ();
				// Each try enters and leaves the detector's trigger with a frame after each step,
				// so every entry is a new detection. The loop ends early once both guarded and
				// unguarded have been seen, and stops after 2000 tries if not.
				for (int i = 0; i < 2000 && seen.Count < 2; i++) {
					Engine.Trigger (watcher, next);
					Engine.Frame ();
					seen.Add ((bool)guarded.GetValue (boss.GetComponent (damage)));
					Engine.EndContact (watcher, next);
					Engine.Frame ();
				}
				// Both outcomes must appear for each tag; the message says which single outcome
				// was seen when one is missing.
				Assert.True (seen.Count == 2, detector.Name + " always " + (seen.Contains (true) ? "guards " : "lets through ") + tag);
			}
		}
	}

	[Fact]
	public void PartnerBoxerWalksToItsOpponentGuardsAtRandomAndShotsHurtThroughTheGuard ()
	{
		Bar ("HealthBarBoxer");
		GameObject partner = Make ("Partner", "Player", typeof (Animator), typeof (Rigidbody2D), typeof (BoxerPlayer), typeof (BoxerDamagePlayer));
		// The same effect object is put in both rocket fields, so either one may be used.
		partner.GetComponent<BoxerDamagePlayer> ().rocket = partner.GetComponent<BoxerDamagePlayer> ().rocket2 = Effect ();
		GameObject opponent = Make ("Opponent", "Enemy");
		opponent.transform.position = new Vector3 (4, 0, 0);
		// The partner stands on an object tagged ground and has the opponent in its trigger, and
		// it is expected to walk right towards the opponent at x 4.
		Engine.Contact (partner, Make ("Ground", "ground"));
		Engine.Trigger (partner, opponent);
		Engine.Frames (3);
		Assert.True (partner.GetComponent<Rigidbody2D> ().velocity.x > 0);
		var states = new System.Collections.Generic.List<string> ();
		var health = partner.GetComponent<BoxerDamagePlayer> ();
		// Thirty Buki hits are recorded one by one; because the guard is random, both Bougyo and
		// Damage are expected to show up among them.
		for (int i = 0; i < 30; i++) {
			Hit (partner, "Buki", () => true);
			states.Add (Anim (partner).currentState);
		}
		Assert.Contains ("Bougyo", states);
		Assert.Contains ("Damage", states);
		states.Clear ();
		for (int i = 0; i < 10; i++) {
			Hit (partner, "Tobidougu", () => true);
			states.Add (Anim (partner).currentState);
		}
		Assert.Contains ("Bougyo", states);
		// The shots still do damage while the partner shows Bougyo, which leaves hp at 4800 after
		// the ten shots.
		Assert.Equal (4800, health.hp);
	}

	[Fact]
	public void DepartmentHeadPassesBelowFiveThousandAndItsEndsPlay ()
	{
		PlayerPrefs.SetInt ("men", 3);
		Bar ("HealthBarBoxer");
		GameObject boss = Boss ("Enemy", 6, typeof (Butyouugoki), typeof (ButyouDamage));
		Make ("Detector", "Untagged", typeof (Butyoubougyohantei));
		GameObject ko = Watch (typeof (TextButyougoukaku)), end = Watch (typeof (endbutyou)), music = Watch (typeof (endmusicbutyou)),
			music2 = Watch (typeof (endButyoumusic)), start = Watch (typeof (startButyou));
		Engine.Frames (3);
		Assert.Equal ("startring", Anim (start).currentState);
		Assert.Equal (-1, boss.transform.localScale.x);
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);
		Assert.Null (Anim (ko).currentState);
		Assert.Null (Anim (end).currentState);
		Assert.True (Anim (music).GetBool ("endmusic"));
		Assert.Null (Anim (music2).currentState);

		var health = boss.GetComponent<ButyouDamage> ();
		// The department head fails once hp drops below 5000; after one more frame "men" is 4 and
		// its ending objects have played.
		Hit (boss, "Buki", () => health.hp < 5000);
		Engine.Frame ();
		Assert.Equal (4, Men);
		Assert.Equal ("endringmusic", Anim (music2).currentState);
		Assert.Equal ("KO", Anim (ko).currentState);
		Assert.Equal ("endButyou", Anim (end).currentState);
		Assert.Equal (0.05f, Time.timeScale);
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead"));
	}

	[Fact]
	public void DepartmentHeadsShurikenFliesTurnsAndItsTargetChangesPhaseAfterFiftyNineSeconds ()
	{
		GameObject star = Make ("Shuriken", "Tobidougu", typeof (Rigidbody2D), typeof (Butyousyurikenidou));
		// A rotation of 180 degrees about z should send the shuriken left at speed 2.
		star.transform.rotation = Quaternion.Euler (0, 0, 180);
		GameObject turner = Boss ("Enemy", 3, typeof (Butyousyurikenmuki));
		GameObject target = Make ("Target", "Enemy", typeof (Animator), typeof (Rigidbody2D), typeof (ButyousyurikenDamage));
		target.GetComponent<ButyousyurikenDamage> ().rocket = Effect ("Hit");
		GameObject plain = Make ("Plain", "Enemy", typeof (Animator), typeof (Rigidbody2D), typeof (ButyousyurikenDamagekihon));
		plain.GetComponent<ButyousyurikenDamagekihon> ().rocket = Effect ("Hit");
		Engine.Frames (3);
		Assert.Equal (-2, star.GetComponent<Rigidbody2D> ().velocity.x, 3);
		Assert.Equal (-1, turner.transform.localScale.x);
		Hit (target, "Buki", () => true);
		Assert.Equal ("Damage", Anim (target).currentState);
		Assert.True (Anim (target).GetBool ("Damage"));
		Assert.Equal (1, Copies ("Hit"));
		// steps counts the calls to the condition, which answers true on the second call, so the
		// sideways hits end there.
		int steps = 0;
		Hit (plain, "yoko", () => ++steps == 2);
		Engine.Frame ();
		// The yoko hit should leave the plain target moving right at 12.
		Assert.Equal (12, plain.GetComponent<Rigidbody2D> ().velocity.x, 3);
		Hit (plain, "ue", () => true);
		Assert.Equal ("butyosyurikenkuutyu", Anim (plain).currentState);

		// Sixty seconds carries the target past its 59-second mark, so its states change to the "
		// 0" forms and an ue hit then sets the airborne flag of that form.
		Engine.Seconds (60);
		Assert.Equal ("butyosyuriken3 0", Anim (target).currentState);
		Hit (target, "ue", () => true);
		Assert.True (Anim (target).GetBool ("butyosyurikenkuutyu 0"));
		Assert.Equal ("butyosyuriken3 0", Anim (target).currentState);
	}

	[Fact]
	public void FujiiWalksInTakesHitsAndIsKnockedOut ()
	{
		PlayerPrefs.SetInt ("men", 4);
		Transform bar = Bar ("HealthBarBoss1");
		GameObject boss = Boss ("Enemy", 5, typeof (Fujiiugoki), typeof (ZendadexDamage));
		GameObject ko = Watch (typeof (TextKOZendadex)), end = Watch (typeof (endfujiihp0));
		Engine.Frames (3);
		Assert.Equal (-1, boss.transform.localScale.x);
		Assert.True (Anim (boss).GetBool ("atari"));
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);
		Assert.Null (Anim (ko).currentState);

		var health = boss.GetComponent<ZendadexDamage> ();
		Hit (boss, "Buki", () => health.hp <= 0);
		Assert.True (Anim (boss).GetBool ("Damage"));
		Assert.Equal (2 * 10f / 5000, bar.localScale.x, 5);
		Engine.Frame ();
		Assert.Equal (5, Men);
		Assert.Equal ("KO", Anim (ko).currentState);
		Assert.Equal ("endBoss1", Anim (end).currentState);
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead 0"));
	}

	[Fact]
	public void MihoWalksInSummonsAShotTurnsDemonAndFalls ()
	{
		PlayerPrefs.SetInt ("men", 5);
		Bar ("HealthBarBoxer");
		GameObject boss = Boss ("Enemy", 6, typeof (mihougoki), typeof (mihoDamage));
		Make ("Detector", "Untagged", typeof (mihobougyohantei));
		GameObject music = Watch (typeof (endmihomusic)), start = Watch (typeof (startmiho));
		var summon = Make ("Summon", "Untagged", typeof (AudioSource), typeof (mihojesyoukan)).GetComponent<mihojesyoukan> ();
		summon.rocket = Effect ("Shot");
		summon.speed = 5;
		Engine.Frames (3);
		Assert.Equal ("startring", Anim (start).currentState);
		Assert.Null (Anim (music).currentState);
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);
		Assert.Equal (5, Spawned.copies.Single ().GetComponent<Rigidbody2D> ().velocity.x);
		Assert.True (summon.GetComponent<AudioSource> ().isPlaying);

		var health = boss.GetComponent<mihoDamage> ();
		Hit (boss, "Buki", () => health.hp < 2500);
		Engine.Frame ();
		Assert.True (Anim (boss).GetBool ("akumahe"));
		Hit (boss, "Buki", () => health.hp <= 0);
		Engine.Frame ();
		Assert.Equal (0, health.hp);
		Assert.Equal (6, Men);
		Assert.Equal ("endringmusic", Anim (music).currentState);
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead"));
	}

	[Fact]
	public void MihoJrClosesInSpinsOnContactAndFalls ()
	{
		Transform bar = Bar ("HealthBarmihojr");
		GameObject jr = Boss ("Enemy", -5, typeof (mihojrugoki), typeof (mihojrDamage));
		Make ("Detector", "Untagged", typeof (mihojrbougyohantei));
		Engine.Frames (3);
		Assert.True (jr.GetComponent<Rigidbody2D> ().velocity.x < 0);
		Engine.Contact (jr, hero);
		Engine.Frames (2);
		Assert.Equal ("mihojekaiten", Anim (jr).currentState);
		Engine.EndContact (jr, hero);
		// After three seconds of contact one hit goes by unanimated; the next ones show again.
		int steps = 0;
		// The condition answers true on its 160th call; the three hits after it must include at
		// least one that shows mihojrDamage.
		Hit (jr, "Buki", () => ++steps == 160);
		var states = new System.Collections.Generic.List<string> ();
		for (int i = 0; i < 3; i++) {
			Hit (jr, "Buki", () => true);
			states.Add (Anim (jr).currentState);
		}
		Assert.Contains ("mihojrDamage", states);
		var health = jr.GetComponent<mihojrDamage> ();
		Hit (jr, "Buki", () => health.hp <= 0);
		Engine.Frame ();
		Assert.Equal (0, health.hp);
		Assert.True (Anim (jr).GetBool ("Dead"));
		// The bar scale expected here is 2 * 10 / 5000 = 0.004, the same as for the first boss.
		Assert.Equal (2 * 10f / 5000, bar.localScale.x, 5);
	}

	[Fact]
	public void RusifaWalksInTakesHitsAndEndsWhileHerWeaponsVanish ()
	{
		PlayerPrefs.SetInt ("men", 6);
		Transform bar = Bar ("HealthBarBoxer");
		GameObject boss = Boss ("Enemy", 6, typeof (rusifaugoki), typeof (rusifakihon), typeof (rusifadamage));
		// A contact with an object tagged Mono is what makes her kick in the first frames.
		Engine.Contact (boss, Make ("Crate", "Mono"));
		GameObject end = Watch (typeof (endrusifa));
		GameObject weapon = Make ("Weapon", "Buki", typeof (rusifabukikie));
		Engine.Frames (3);
		Assert.True (Anim (boss).GetBool ("Kick"));
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);
		// The weapon must still be there at 2.4 seconds and gone by 2.5; == against null also
		// matches a destroyed object.
		Engine.Seconds (2.4f);
		Assert.True (weapon != null);
		Engine.Seconds (0.1f);
		Assert.True (weapon == null);
		Assert.False (Anim (end).GetBool ("rusifaend"));

		// Two shots (hp 14980), then a held Buki finishes her at exactly hp 1.
		var health = boss.GetComponent<rusifadamage> ();
		Hit (boss, "Tobidougu", () => true);
		Hit (boss, "Tobidougu", () => true);
		// The Buki hits stop once hp is 1 or less; she is expected to finish at exactly 1, and the
		// bar shows 2 * 1 / 30000 ≈ 0.0000667.
		Hit (boss, "Buki", () => health.hp <= 1);
		Assert.Equal (1f, health.hp);
		Assert.True (Anim (boss).GetBool ("Damage"));
		Assert.Equal (2 * 1f / 30000, bar.localScale.x, 6);
		Engine.Frame ();
		Assert.Equal (7, Men);
		Assert.True (Anim (end).GetBool ("rusifaend"));
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead 0"));
	}

	[Fact]
	public void PowetWalksInTakesHitsIsKnockedOutAndItsRocksVanish ()
	{
		// Set to 7 so Powet's kill moves men to 8; that step is only allowed from men 1 or from 7,
		// as the test of steps shows.
		PlayerPrefs.SetInt ("men", 7);
		Transform bar = Bar ("HealthBarBoxer");
		GameObject boss = Boss ("Enemy", 6, typeof (Powetugoki), typeof (Powetdamage));
		Make ("Detector", "Untagged", typeof (PowetBougyohantei));
		GameObject ko = Watch (typeof (TextKOPowet)), end = Watch (typeof (Powethp0)), after = Watch (typeof (Powetatosyatyou));
		GameObject rock = Make ("Rock", "ue", typeof (Powetiwakie));
		Engine.Frames (3);
		Assert.Equal ("Powetstart", Anim (boss).currentState);
		Assert.Equal ("endring", Anim (after).currentState);
		Assert.True (boss.GetComponent<Rigidbody2D> ().velocity.x > 0);
		// The rock must survive 1.6 seconds and be gone by 1.7.
		Engine.Seconds (1.6f);
		Assert.True (rock != null);
		Engine.Seconds (0.1f);
		Assert.True (rock == null);

		var health = boss.GetComponent<Powetdamage> ();
		Hit (boss, "Buki", () => health.hp < 1);
		Assert.True (Anim (boss).GetBool ("Down"));
		// Knocked down below hp 1, the bar shows 2 * 15 / 30000 = 0.001.
		Assert.Equal (2 * 15f / 30000, bar.localScale.x, 6);
		Engine.Frame ();
		Assert.Equal (8, Men);
		Assert.Equal ("KO", Anim (ko).currentState);
		Assert.Equal ("endBoss1", Anim (end).currentState);
		Engine.Seconds (2.2f);
		Assert.True (Anim (boss).GetBool ("Dead"));
	}

	[Fact]
	public void HatakeyamaAndArimaAreKnockedOutAtZero ()
	{
		foreach (var (damage, watchers) in new [] {
			(typeof (hatakeyamaDamage), new [] { typeof (TextKOhatakeyama), typeof (hatakeyamahp0) }),
			(typeof (arimadamage), new [] { typeof (TextKOarima) }) }) {
			Engine.Reset ();
			GameObject boss = Make ("Boss", "Enemy", damage);
			// Watch is passed as a method group; the first watcher shows KO and the second, when
			// there is one, shows endring.
			GameObject[] shown = watchers.Select (Watch).ToArray ();
			FieldInfo hp = damage.GetField ("hp");
			// Reads hp again through reflection on every call, so each assert sees the value after
			// the last hit.
			Func<float> left = () => (float)hp.GetValue (boss.GetComponent (damage));
			Hit (boss, "Tobidougu", () => true);
			Assert.Equal (4980, left ());
			// A shot takes 20 (5000 to 4980) and an ue hit takes 10 (4980 to 4970); nothing is
			// shown until hp reaches zero.
			Hit (boss, "ue", () => left () < 4980);
			Assert.Equal (4970, left ());
			Assert.All (shown, w => Assert.Null (Anim (w).currentState));
			Hit (boss, "Buki", () => left () <= 0);
			Assert.Equal (0, left ());
			Assert.Equal ("KO", Anim (shown [0]).currentState);
			if (shown.Length > 1) Assert.Equal ("endring", Anim (shown [1]).currentState);
			// A shot after the knockout must leave hp at 0 and not push it below zero.
			Hit (boss, "Tobidougu", () => true);
			Assert.Equal (0, left ());
		}
	}
}
