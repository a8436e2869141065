/*
 * Checks enemy, prop, door, stage-end, caption and camera scripts. Each is built in the Engine and
 * run for frames or seconds, then its velocity, Animator state, Spawned copies, Text or the loaded
 * level is read. Underlings come from the GameTest Boss helper, which puts the hero in their
 * trigger and the ground under them. Hit then beats them until their hp field reaches zero. Level
 * names come from Application.loadedLevelName, or from Engine.levelsLoaded when the last of
 * several loads is wanted.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Underlings and props, office doors, stage ends, captions, camera.</summary>
public class StageTests : GameTest
{
	[Fact]
	public void UnderlingsWalkAttackTakeHitsOnTheirBarsAndOneShoots ()
	{
		// (mover, damage, bar, distance it strikes at, its strike)
		foreach (var (mover, damage, barName, reach, strike) in new [] {
			(typeof (sitappaugoki), typeof (sitappa1Damage), "HealthBarsitappa1", 0.9f, "Attack"),
			(typeof (sitappa2ugoki), typeof (sitappa2Damage), "HealthBarsitappa2", 0.7f, "Attack"),
			(typeof (sitappa3ugoki), typeof (sitappa3Damage), "HealthBarsitappa3", 1.1f, "Attack"),
			(typeof (sitappa4ugoki), typeof (sitappa4Damage), "HealthBarsitappa4", 0.1f, "Kick") }) {
			// Each underling runs in a reset Engine with copies cleared, so the bar found by name
			// and the counted shots are its own.
			Engine.Reset ();
			Spawned.copies.Clear ();
			Transform bar = Bar (barName);
			// The hero stands at x 5, so the first check is that the underling walks toward
			// positive x.
			GameObject underling = Boss ("Enemy", 5, mover, damage);
			var gun = new GameObject ("Gun");
			gun.transform.parent = underling.transform;
			if (mover == typeof (sitappa4ugoki)) {
				gun.AddComponent<AudioSource> ();
				gun.AddComponent<shitappa4tama> ().rocket = Effect ("Shot");
			}
			Engine.Frames (3);
			Assert.True (underling.GetComponent<Rigidbody2D> ().velocity.x > 0, mover.Name + " does not walk");
			Assert.False (Anim (underling).GetBool (strike));
			// Velocity is zeroed and the hero placed at exactly the table's reach before the
			// strike flag is read.
			underling.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			hero.transform.position = underling.transform.position + new Vector3 (reach, 0, 0);
			Engine.Frames (2);
			Assert.True (Anim (underling).GetBool (strike), mover.Name + " does not strike");
			// Held close on either side, the last one backs away no faster than it walks.
			if (mover == typeof (sitappa4ugoki))
				foreach (float gap in new [] { 2f, -2f }) {
					// The gap is restored every frame for 50 frames on each side; the x speed must
					// stay within -4 to 4.
					for (int i = 0; i < 50; i++) {
						hero.transform.position = underling.transform.position + new Vector3 (gap, 0, 0);
						Engine.Frame ();
					}
					Assert.InRange (underling.GetComponent<Rigidbody2D> ().velocity.x, -4f, 4f);
				}

			// hp is read by reflection at each step, so Hit stops as soon as it is zero or below.
			// The bar from a starting width of 2 then reads 2 × 10 / 5000, which is 0.004.
			FieldInfo hp = damage.GetField ("hp");
			Hit (underling, "Buki", () => (float)hp.GetValue (underling.GetComponent (damage)) <= 0);
			Assert.True (Anim (underling).GetBool ("Dead"));
			Assert.Equal (2 * 10f / 5000, bar.localScale.x, 5);
			if (mover != typeof (sitappa4ugoki)) continue;
			// The next shot flies toward the hero's side at the moment it is fired.
			Spawned.copies.Clear ();
			for (int i = 0; i < 1000 && Copies ("Shot") == 0; i++) Engine.Frame ();
			float side = Math.Sign (hero.transform.position.x - underling.transform.position.x);
			Assert.Equal (side * 20, Spawned.copies.Single (g => g.name == "Shot(Clone)").GetComponent<Rigidbody2D> ().velocity.x);
			Assert.True (Anim (underling).GetBool ("Shoot"));
			Assert.True (gun.GetComponent<AudioSource> ().isPlaying);
		}
	}

	[Fact]
	public void CarAndShurikenSpawnHitEffectsAndTouchingPushesApart ()
	{
		var car = Make ("Car", "Mono", typeof (kurumaDamage));
		car.GetComponent<kurumaDamage> ().rocket = Effect ("Hit");
		// A ground-tagged contact makes no effect; a yoko contact at heights 2 and 3 makes one
		// effect at each, in point order.
		Hit (car, "ground", () => true);
		Assert.Empty (Spawned.copies);
		GameObject blow = Make ("Blow", "yoko");
		Engine.Contact (car, blow, new Vector2 (1, 2), new Vector2 (1, 3));
		Engine.Frame ();
		Assert.Equal (new [] { 2f, 3f }, Spawned.copies.Select (g => g.transform.position.y));

		// Hitting an untagged wall makes one Spark at once and a second at removal, 0.2 to 0.4
		// seconds later; a shuriken with no contact lasts 1.1 to 1.2 seconds.
		var star = Make ("Shuriken", "Tobidougu", typeof (Animator), typeof (syuriken));
		star.GetComponent<syuriken> ().rocket = Effect ("Spark");
		Engine.Contact (star, Make ("Wall", "Untagged"));
		Engine.Frame ();
		Assert.Equal (1, Copies ("Spark"));
		Engine.Seconds (0.2f);
		Assert.True (star != null);
		Engine.Seconds (0.2f);
		Assert.Equal (2, Copies ("Spark"));
		Assert.True (star == null);
		var flying = Make ("Shuriken", "Tobidougu", typeof (syuriken));
		Engine.Seconds (1.1f);
		Assert.True (flying != null);
		Engine.Seconds (0.1f);
		Assert.True (flying == null);

		// Starting from x 0, idou touching the Enemy at 3 moves at -1 and idouteki touching the
		// Player at -3 moves at +1.
		GameObject enemy = Make ("Enemy", "Enemy"), player = Make ("Player", "Player");
		enemy.transform.position = new Vector3 (3, 0, 0);
		player.transform.position = new Vector3 (-3, 0, 0);
		GameObject friend = Make ("Friend", "Untagged", typeof (Rigidbody2D), typeof (idou));
		GameObject foe = Make ("Foe", "Untagged", typeof (Rigidbody2D), typeof (idouteki));
		Engine.Contact (friend, enemy);
		Engine.Contact (foe, player);
		Engine.Frames (2);
		Assert.Equal (-1, friend.GetComponent<Rigidbody2D> ().velocity.x);
		Assert.Equal (1, foe.GetComponent<Rigidbody2D> ().velocity.x);
	}

	[Fact]
	public void OfficeDoorOpensLetsAnEnemyOutAfterTheWaitAndTheExitLoadsTheNextFloor ()
	{
		// With a Mono-tagged thug present and the spawner disabled, the entrance plays after 10.5
		// seconds but no copy exists.
		GameObject entrance = Make ("Entrance", "Untagged", typeof (Animator), typeof (zimusyo1Fdoor));
		GameObject door = Make ("Door", "Untagged", typeof (Animator), typeof (tekitouzyo2), typeof (zimusyomigidoor));
		var spawner = door.GetComponent<tekitouzyo2> ();
		spawner.rocket = Effect ("Thug");
		spawner.enabled = false;
		GameObject thug = Make ("Thug", "Mono");
		Engine.Seconds (10.5f);
		Assert.Equal ("やくざ事務所入口ドア", Anim (entrance).currentState);
		Assert.Empty (Spawned.copies);
		// Once the thug is gone, a Thug copy moving at 1 appears within a second and the door
		// plays its enemy state. The spawner stays disabled, and 30 more seconds add none.
		UnityEngine.Object.Destroy (thug);
		Engine.Seconds (1);
		Assert.Equal (1, Copies ("Thug"));
		Assert.Equal (1, Spawned.copies [0].GetComponent<Rigidbody2D> ().velocity.x);
		Assert.Equal ("やくざ事務所ドアから敵登場", Anim (door).currentState);
		Assert.False (spawner.enabled);
		Engine.Seconds (30);
		Assert.Single (Spawned.copies);

		// The exit stays still while the Enemy and the spawned thug exist; with both removed, it
		// plays within 0.6 seconds.
		GameObject exit = Make ("Exit", "Untagged", typeof (Animator), typeof (zimusyomigidoor2));
		GameObject hero = Make ("Hero", "Player"), enemy = Make ("Boss", "Enemy");
		Engine.Contact (exit, hero);
		Engine.Seconds (1);
		Assert.Null (Anim (exit).currentState);
		UnityEngine.Object.Destroy (enemy);
		UnityEngine.Object.Destroy (Spawned.copies [0]);
		Engine.Seconds (0.6f);
		Assert.Equal ("やくざ事務所入口ドア", Anim (exit).currentState);
		// Counted from the hero leaving, 04.zimusyo3F loads between 2.8 and 3.0 seconds.
		Engine.EndContact (exit, hero);
		Engine.Seconds (2.8f);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Seconds (0.2f);
		Assert.Equal ("04.zimusyo3F", Application.loadedLevelName);

		// This door loads 03.zimusyo2F between 1.4 and 1.6 seconds of contact; twokaiheidou's load
		// is read as the last entry of levelsLoaded.
		GameObject upstairs = Make ("Door2F", "Untagged", typeof (Animator), typeof (zimusyonmigidoor12));
		Engine.Contact (upstairs, Make ("Hero", "Player"));
		Engine.Seconds (1.4f);
		Assert.Equal ("04.zimusyo3F", Application.loadedLevelName);
		Engine.Seconds (0.2f);
		Assert.Equal ("03.zimusyo2F", Application.loadedLevelName);
		Make ("Passage", "Untagged", typeof (twokaiheidou));
		Engine.Frame ();
		Assert.Equal ("3.zimusyo2F", Engine.levelsLoaded.Last ());
	}

	[Fact]
	public void StageEndsPlayOnceNoEnemyIsLeft ()
	{
		var enders = new [] { (typeof (endring), "endring"), (typeof (endmiho), "endring"), (typeof (Boss1end), "endBoss1aidle"),
			(typeof (end1no3), "endBoss1"), (typeof (ringmaeendsyaberi), "ringmaeendsyaberi"), (typeof (ringumaeend), "ringmaeend2 0"),
			(typeof (endButyou), "endring") };
		// A single Enemy keeps all seven end scripts idle; once it is removed, each plays its
		// paired state within two frames.
		GameObject enemy = Make ("Enemy", "Enemy");
		GameObject[] shown = enders.Select (e => Watch (e.Item1)).ToArray ();
		Engine.Frames (2);
		Assert.All (shown, s => Assert.Null (Anim (s).currentState));
		UnityEngine.Object.Destroy (enemy);
		Engine.Frames (2);
		Assert.Equal (enders.Select (e => e.Item2), shown.Select (s => Anim (s).currentState));

		// With no enemy left, ringgo and ringmaeend2 load their level on the first frame.
		foreach (var (script, level) in new [] { (typeof (ringgo), "05.ringgo"), (typeof (ringmaeend2), "05.ring") }) {
			Make (script.Name, "Untagged", script);
			Engine.Frame ();
			Assert.Equal (level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void CaptionsShowAndHideTheirTextByNameAndTheBossMessageTypesInAndOut ()
	{
		foreach (var (show, hide, name) in new [] {
			(typeof (Tectshakushi2), typeof (Textshakushi2end), "Textshakushi2"), (null, typeof (Teetmokutonend), "mokuton"),
			(typeof (Textakuryoku), typeof (Textakuryokuend), "Textakuryoku"), (typeof (Textblue), typeof (Textblueend), "Textblue"),
			(typeof (Textbonnba), typeof (Textbonnbaend), "Textbonnba"), (typeof (Textbyakubi), typeof (Textbyakubiend), "Textbyakubi"),
			(typeof (Textganmyaku), typeof (Textganmyakuend), "ganmyaku"), (typeof (Textgizinka), typeof (Textgizinkaend), "Textgizinka"),
			(typeof (Texthowaito), typeof (Texthowaitoend), "Texthowaito"), (typeof (Textiwa), typeof (Textiwaend), "Textiwa"),
			(typeof (Textkagebashiri), typeof (Textkagebashiriend), "Textkagebashiri"), (typeof (Textkaton), typeof (Textkatonend), "Textkaton"),
			(typeof (Textkazadama), typeof (Textkazadamaend), "kazadama"), (typeof (Textkikou), typeof (Textkikouend), "Textkiko"),
			(typeof (Textkikourou), typeof (Textkikourouend), "Textkikorou"), (typeof (Textkoku), typeof (Textkokuend), "koku"),
			(typeof (Textkonsin), typeof (Textkonsinend), "Textkonsin"), (typeof (Textkyodaika), typeof (Textkyodaikaend), "Textkyodaika"),
			(typeof (Textkyouretu), typeof (Textkyouretuend), "Textkyouretu"), (typeof (Textshakushi), typeof (Textshakushiend), "Textsyakushi"),
			(null, typeof (textぶちかましend), "ぶちかまし") }) {
			// Text starts off when there is a show script and on when there is none. The shower is
			// deactivated before the hide runs, so it can't switch the text back on.
			Engine.Reset ();
			var text = Add<Text> (name);
			text.enabled = show != null ? false : true;
			if (show != null) {
				GameObject shower = Make ("Show", "Untagged", show);
				Engine.Frame ();
				Assert.True (text.enabled, show.Name);
				shower.SetActive (false);
			}
			Make ("Hide", "Untagged", hide);
			Engine.Frame ();
			Assert.False (text.enabled, hide.Name);
		}

		// Nothing shows before 2.9 seconds and the whole msg by 3.1. Starting TypeOff leaves the
		// text alone, one frame turns KO! into KO, and three more empty it.
		var type = new GameObject ("Message").AddComponent<TypeBoss1> ();
		type.msg = "KO!";
		Text shown = type.GetComponent<Text> ();
		Engine.Seconds (2.9f);
		Assert.Equal ("", shown.text);
		Engine.Seconds (0.2f);
		Assert.Equal ("KO!", shown.text);
		type.StartCoroutine ("TypeOff");
		Assert.Equal ("KO!", shown.text);
		Engine.Frame ();
		Assert.Equal ("KO", shown.text);
		Engine.Frames (3);
		Assert.Equal ("", shown.text);

		// hukidashikeshi deactivates its object on the first frame, not at creation.
		GameObject bubble = Make ("Bubble", "Untagged", typeof (hukidashikeshi));
		Assert.True (bubble.activeSelf);
		Engine.Frame ();
		Assert.False (bubble.activeSelf);
	}

	[Fact]
	public void CameraFollowsThePlayerOneAheadWithinTheStage ()
	{
		// The camera holds z at -10 and sits one unit ahead: x 10 gives 11, while -5 is held at 0
		// and 200 at 184.
		GameObject player = Make ("Hero", "Player");
		var camera = Add<tuisekicamera> ("Main Camera");
		foreach (var (x, expected) in new [] { (10f, 11f), (-5f, 0f), (200f, 184f) }) {
			player.transform.position = new Vector3 (x, 3, 0);
			Engine.Frame ();
			Assert.Equal (expected, camera.transform.position.x);
			Assert.Equal (-10, camera.transform.position.z);
		}
	}
}
