/*
 * Checks that menu and scene-change scripts load the expected level, save and read the kyara and
 * men keys, and show, hide or remove objects by those keys. Load creates a script and runs a
 * frame. If the type has a StartPush method, Load asserts nothing loaded yet and then pushes it.
 * Branches runs each script twice from a reset Engine, once with nothing saved and once with one
 * value saved, and compares the loaded level name. Cases reset the Engine between them, so one
 * case's level name or saved key can't satisfy the next.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Menus, hero choice and routes, mission select.</summary>
public class MenuTests : GameTest
{
	/// <summary>Runs the script a frame, then pushes it if it is a button; a button loads nothing before.</summary>
	static GameObject Load (Type script)
	{
		GameObject go = Make (script.Name, "Untagged", script);
		Engine.Frame ();
		// GetMethod by name finds only public methods, so a script with a non-public StartPush is
		// checked after its first frame alone.
		if (script.GetMethod ("StartPush") != null) {
			Assert.True (Application.loadedLevelName == "", script.Name + " loaded before its push");
			go.SendMessage ("StartPush");
			Engine.Frame ();
		}
		return go;
	}

	/// <summary>Each script loads its first level with nothing saved under key, its second with value saved.</summary>
	static void Branches (string key, int value, params (Type script, string unset, string set)[] cases)
	{
		foreach (var (script, unset, set) in cases)
			foreach (bool saved in new [] { false, true }) {
				Engine.Reset ();
				if (saved) PlayerPrefs.SetInt (key, value);
				Load (script);
				Assert.Equal (saved ? set : unset, Application.loadedLevelName);
			}
	}

	[Fact]
	public void EachMenuScriptLoadsItsLevel ()
	{
		// Each script must load exactly its paired level; the failure message names the level
		// actually loaded.
		foreach (var (script, level) in new [] {
			(typeof (sceneZendadex), "07.Fujiikumityo"),
			(typeof (sceneZendadex2he), "07.Fujiikumityomae２"),
			(typeof (sceneZendadex3he), "07.Fujiikumityomae3"),
			(typeof (sceneFujiigo), "07.Fujiikumityogo"),
			(typeof (sceneFujiistart), "07.Fujiikumityomae"),
			(typeof (sceneOP1), "0-1-3-1story"),
			(typeof (sceneOP2), "0-1-3-2story"),
			(typeof (sceneOP3), "0-1-3-3story"),
			(typeof (sceneOP4), "0-1-3-4story"),
			(typeof (sceneOPtaitoruhe), "0-1.Opening"),
			(typeof (scenePowetzidou), "10tekikatyou"),
			(typeof (sceneaikawaninzyutu), "0-1-2-1.option"),
			(typeof (scenearimaatosaigo), "11.ari-ma-atosaigo"),
			(typeof (scenearimaatosaigo2), "11.ari-ma-atosaigo2"),
			(typeof (scenearimatozidou), "11.ari-ma-kanpai"),
			(typeof (scenebomamae), "11.ari-ma-"),
			(typeof (scenebossgo2), "05.ringkaisi"),
			(typeof (scenebutyoustart), "08.butyosikenmae"),
			(typeof (scenebutyouzidou), "08.butyosiken"),
			(typeof (sceneending), "12.Ending"),
			(typeof (sceneending2), "12.Endroll"),
			(typeof (scenehatisukestart), "09.hathisukemeirei"),
			(typeof (scenekitasenmuzidou), "11.ari-ma-atosenmu"),
			(typeof (scenekiyakuhe), "0-1.規約"),
			(typeof (scenelustkarataitol), "0-1.Opening"),
			(typeof (scenemihoowari), "09.mihogo"),
			(typeof (scenemihozidou), "09.miho"),
			(typeof (sceneninmuboss), "01.初業務命令"),
			(typeof (sceneninmusentakuzidou), "0-5任務選択"),
			(typeof (sceneninnzyutuvellarex), "0-1-2-2.option"),
			(typeof (scenenomikai), "06.nomikai"),
			(typeof (scenenomikai2), "06.nomikaikannpai２"),
			(typeof (scenenomikaimae), "06.nomikaikannpai"),
			(typeof (scenenomikaipush), "06.nomikai"),
			(typeof (sceneoptionhe), "0-1-2.option"),
			(typeof (scenepowetgohe), "10tekikatyougo2"),
			(typeof (sceneseisakusya), "0-1-2-3.seisakusya"),
			(typeof (scenetaitoru0), "0-1.Opening2kaime"),
			(typeof (scenetekikatyomae), "10tekikatyoumae"),
			(typeof (scinehatakeyamamae), "06.nomikaimae"),
			(typeof (sceneaikawahissatu), "01.syugyozyo (相川)hissatsu"),
			(typeof (sceneaikawakisosyugyo), "01.syugyozyo  (相川)"),
			(typeof (sceneaikawastart), "02.zimusyo1F"),
			(typeof (scenebossgo), "05.ringkaisi"),
			(typeof (scenekyarasentaku), "0-2.キャラ選択"),
			(typeof (sceneninmusentaku), "0-5任務選択"),
			(typeof (scenering), "05.ring"),
			(typeof (sceneringmae), "05.ringmae"),
			(typeof (scenetaitoru), "0-1.Opening"),
			(typeof (scenevellarexhissatu), "01.syugyozyo(谷口)hissatsu"),
			(typeof (scenevellarexkisosyugyo), "01.syugyozyo(谷口)"),
			(typeof (scenevellarexstart), "05.ringmae"),
			(typeof (scenevellarexsyugyosentaku), "0-4.業務命令 (谷口)"),
		}) {
			Engine.Reset ();
			Load (script);
			Assert.True (level == Application.loadedLevelName, script.Name + " loaded '" + Application.loadedLevelName + "'");
		}
		// These three are also run one more frame. Each level must appear exactly once in
		// Engine.levelsLoaded, and the script's object must still exist.
		foreach (var (script, level) in new [] {
			(typeof (scenePowetgo), "10.tekikatyouato"), (typeof (sceneendingplus), "12.Endroll"),
			(typeof (scenebutyougyoumusentakujisou), "05.ring") }) {
			Engine.Reset ();
			GameObject go = Load (script);
			Engine.Frame ();
			Assert.Single (Engine.levelsLoaded, level);
			Assert.True (go != null, script.Name + " unloaded the level");
		}
		// scenegameend is checked only through Engine.quitRequested.
		Load (typeof (scenegameend));
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void TitleTimersGoOnAfterFourSecondsAndTheTitleResetsMen ()
	{
		// men is saved as 5 so that taitoruhe's reset to 1 shows; the level loads between 3.9 and
		// 4.1 seconds.
		PlayerPrefs.SetInt ("men", 5);
		Add<taitoruhe> ();
		Engine.Seconds (3.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("men", 0));
		Engine.Seconds (0.2f);
		Assert.Equal ("0-1.Opening2kaime", Application.loadedLevelName);

		// At 3.9 seconds the name still reads as the earlier load; only the switch to 0-1.Opening
		// after 4.1 shows this timer.
		Add<scenetaitoru0zidou> ();
		Engine.Seconds (3.9f);
		Assert.Equal ("0-1.Opening2kaime", Application.loadedLevelName);
		Engine.Seconds (0.2f);
		Assert.Equal ("0-1.Opening", Application.loadedLevelName);
	}

	[Fact]
	public void RetryPicksTheGameOverLevelFromTheDefeats ()
	{
		// Each defeat (maketesimatta) counts up to 2; makeriset's float is no int, so it reads as none.
		foreach (var (defeats, level) in new [] { (0, "0-6.Gameover"), (1, "0-6.Gameover1"), (2, "0-6.Gameover2"), (3, "0-6.Gameover2") }) {
			Engine.Reset ();
			for (int i = 0; i < defeats; i++) Add<maketesimatta> ();
			Load (typeof (sceneriset));
			Assert.Equal (level, Application.loadedLevelName);
			Assert.Equal (Math.Min (defeats, 2), PlayerPrefs.GetInt ("makesuu", 0));
		}
		// One defeat is saved and then makeriset runs, after which sceneriset falls back to the
		// plain game over level.
		Engine.Reset ();
		Add<maketesimatta> ();
		Engine.Frame ();
		Add<makeriset> ();
		Load (typeof (sceneriset));
		Assert.Equal ("0-6.Gameover", Application.loadedLevelName);
	}

	[Fact]
	public void HeroChoiceStoresKyaraSpawnsThatHeroAndRemovesTheOthersExplanations ()
	{
		foreach (var (button, kyara, spawned, removed, kept) in new [] {
			(typeof (sceneaikawabutyouaisatu), 0, "Aikawa(Clone)", typeof (kyarasentakusetumeivellarex), typeof (kyaratouzyousetumeiaikawa)),
			(typeof (scenevellarexbutyouaisatu), 2, "Taniguchi(Clone)", typeof (kyaratouzyousetumeiaikawa), typeof (kyarasentakusetumeivellarex)) }) {
			Engine.Reset ();
			// The button saves kyara on its first frame without a push; GetInt's default of 1
			// keeps an unsaved key from passing as 0.
			Make ("ChoiceButton", "Untagged", button);
			Engine.Frame ();
			Assert.Equal (kyara, PlayerPrefs.GetInt ("kyara", 1));
			// The spawner sits at x 3, so the copy's x shows where it was placed.
			var spawn = Add<kyratouzyou> ("Spawn");
			spawn.transform.position = new Vector3 (3, 1, 0);
			spawn.kyara1 = Engine.Prefab ("Aikawa").AddComponent<Rigidbody2D> ();
			spawn.kyara2 = Engine.Prefab ("Taniguchi").AddComponent<Rigidbody2D> ();
			// The other hero's explanation must remove its own object, while the chosen hero's
			// stays.
			GameObject gone = Make ("Explanation", "Untagged", removed), stays = Make ("Other", "Untagged", kept);
			Engine.Frame ();
			Assert.Equal (3, GameObject.Find (spawned).transform.position.x);
			Assert.True (gone == null);
			Assert.True (stays != null);
		}
	}

	[Fact]
	public void RoutesFollowKyaraAndTakeAikawasWhenNothingIsSaved ()
	{
		// Saving kyara as 2 picks each second level, and nothing saved picks the first.
		Branches ("kyara", 2,
			(typeof (scenehissatu), "08.butyohissatu", "08.butyohissatutani"),
			(typeof (scenemihomae), "09.mihomae", "09.mihomae2"),
			(typeof (scinearimaatosyatyou), "11.ari-ma-ato", "11.ari-ma-atotani"),
			(typeof (sceneaikawasyugyosentaku), "0-4.業務命令  (相川)", "0-4.業務命令 (谷口)"));
		// nomikaikieru's object goes when kyara is 2 and nomikaikieruaikawa's when it isn't, so
		// exactly one stays in each case.
		foreach (bool chosen in new [] { false, true }) {
			Engine.Reset ();
			if (chosen) PlayerPrefs.SetInt ("kyara", 2);
			GameObject aikawas = Make ("Party", "Untagged", typeof (nomikaikieru));
			GameObject taniguchis = Make ("Party2", "Untagged", typeof (nomikaikieruaikawa));
			Engine.Frame ();
			Assert.Equal (chosen, aikawas == null);
			Assert.Equal (!chosen, taniguchis == null);
		}
	}

	[Fact]
	public void GreetingsAndFirstOrdersGiveWayOnceMenPassesOne ()
	{
		// men saved as 2 moves each greeting on to its orders level and sceneninmu1 to mission
		// select.
		Branches ("men", 2,
			(typeof (sceneaikawabutyouaisatu), "0-3.部長挨拶 (相川)", "0-4.業務命令  (相川)"),
			(typeof (scenevellarexbutyouaisatu), "0-3.部長挨拶 (谷口)", "0-4.業務命令 (谷口)"),
			(typeof (sceneninmu1), "01.初業務命令", "0-5任務選択"));
	}

	[Fact]
	public void MissionSelectShowsTheEntriesOfMenAndTheScrollOpensAndCloses ()
	{
		// At men 3, ninmusentaku4 to 8 and ninnmusentaku5 are expected shown, and the rest not; a
		// removed entry also counts as not shown.
		PlayerPrefs.SetInt ("men", 3);
		var entries = new [] { typeof (ninmusentaku2), typeof (ninmusentaku3), typeof (ninmusentaku4), typeof (ninmusentaku5),
			typeof (ninmusentaku6), typeof (ninmusentaku7), typeof (ninmusentaku8), typeof (ninnmusentaku5), typeof (ninnmusentaku5izyou) };
		GameObject[] shown = Array.ConvertAll (entries, t => Make (t.Name, "Untagged", t));
		var scroll = Add<makimonoopen> ("Scroll");
		GameObject panel = Child (scroll.gameObject, "Panel"), secret = Child (scroll.gameObject, "himitu 1");
		var close = Add<makimonoclose> ("Close");
		Engine.Frame ();
		Assert.Equal (new [] { false, false, true, true, true, true, true, true, false },
			Array.ConvertAll (shown, g => g != null && g.activeInHierarchy));

		// No frame runs, so the panel, the shut secret and timeScale 0 all come from the push
		// itself.
		scroll.SendMessage ("StartPush");
		Assert.True (panel.activeSelf);
		Assert.False (secret.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// The close button deactivates its own object and restores timeScale 1 by the next frame.
		close.SendMessage ("StartPush");
		Engine.Frame ();
		Assert.False (close.gameObject.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>
	/// Children start inactive so a test can see the scroll switch them on.
	/// </summary>
	static GameObject Child (GameObject parent, string name)
	{
		var child = new GameObject (name);
		child.transform.parent = parent.transform;
		child.SetActive (false);
		return child;
	}

	[Fact]
	public void MenStepsBackTwoOrForwardToFourAndOpensTheSecretAboveThree ()
	{
		// men2modoru turns 3 into 1 and leaves 2 as 2.
		foreach (var (men, back) in new [] { (3, 1), (2, 2) }) {
			Engine.Reset ();
			PlayerPrefs.SetInt ("men", men);
			Add<men2modoru> ();
			Engine.Frame ();
			Assert.Equal (back, PlayerPrefs.GetInt ("men", 0));
		}
		// mensusumi2modoru sets men to 4 both with nothing saved and with 7.
		foreach (int? men in new int?[] { null, 7 }) {
			Engine.Reset ();
			if (men.HasValue) PlayerPrefs.SetInt ("men", men.Value);
			Add<mensusumi2modoru> ();
			Engine.Frame ();
			Assert.Equal (4, PlayerPrefs.GetInt ("men", 0));
		}
		Engine.Reset ();
		PlayerPrefs.SetInt ("men", 3);
		var scroll = Add<makimonoopen> ("Scroll");
		Child (scroll.gameObject, "Panel");
		GameObject secret = Child (scroll.gameObject, "himitu 1");
		GameObject entry = Make ("Entry4", "Untagged", typeof (ninmusentaku4));
		// Entry4 is active at men 3 and turns inactive once men becomes 4, after which the scroll
		// opens the secret.
		Engine.Frame ();
		Assert.True (entry.activeSelf);
		Add<mensusumi2modoru> ();
		Engine.Frame ();
		Assert.False (entry.activeSelf);
		scroll.SendMessage ("StartPush");
		Assert.True (secret.activeSelf);
	}
}
