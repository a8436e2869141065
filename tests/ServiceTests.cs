/*
 * Checks scripts that call the ad plugin, the share connector, PlayerPrefs, Time.timeScale and UI
 * meshes. Results are read back from the plugin's views, SocialConnector's last values, files on
 * disk and the Engine.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Icon ads, share, options, the invisible touch area, timed removal.</summary>
public class ServiceTests : GameTest
{
	[Fact]
	public void IconAdsShowOnceUntilResetAndAreHiddenWhereAsked ()
	{
		// views is static, so it is cleared before counting.
		IMobileSdkAdsUnityPlugin.views.Clear ();
		// The first koukoku shows icon 3 and saves koukoku as 1; another adds nothing until
		// koukokurisetto has run a frame.
		Add<koukoku> ();
		var shown = Assert.Single (IMobileSdkAdsUnityPlugin.views).Value;
		Assert.Equal (3, shown.iconNumber);
		Assert.True (shown.visible);
		Assert.Equal (1, PlayerPrefs.GetInt ("koukoku", 0));
		Add<koukoku> ();
		Assert.Single (IMobileSdkAdsUnityPlugin.views);
		Add<koukokurisetto> ();
		Engine.Frame ();
		Add<koukoku> ();
		Assert.Equal (2, IMobileSdkAdsUnityPlugin.views.Count);

		IMobileSdkAdsUnityPlugin.views.Clear ();
		// koukokuhihyouzi registers icon 3 as hidden.
		Add<koukokuhihyouzi> ();
		Engine.Frame ();
		var hidden = Assert.Single (IMobileSdkAdsUnityPlugin.views).Value;
		Assert.Equal (3, hidden.iconNumber);
		Assert.False (hidden.visible);
	}

	[Fact]
	public void ShareSendsTheTextAndLinkOrAScreenshotWithThem ()
	{
		Add<socialrendou> ().SendMessage ("StartPush");
		Assert.Equal ("http://share.example/game", SocialConnector.lastUrl);
		Assert.Contains ("Android２Dアクションゲーム", SocialConnector.lastText);
		Assert.Null (SocialConnector.lastImagePath);

		// Deleting the file first lets File.Exists prove this capture wrote it.
		File.Delete ("screenshot.png");
		var screen = Add<Socialrendouscreen> ();
		// OnPushShare shares nothing at once; the image path appears a second later, relative here
		// and under persistentDataPath on Android.
		screen.SendMessage ("OnPushShare");
		Assert.Null (SocialConnector.lastImagePath);
		Engine.Seconds (1);
		Assert.Equal ("screenshot.png", SocialConnector.lastImagePath);
		Assert.Equal ("http://game-site.example/ninja", SocialConnector.lastUrl);
		Assert.True (File.Exists ("screenshot.png"));

		try {
			Application.platform = RuntimePlatform.Android;
			screen.SendMessage ("OnPushShare");
			Engine.Seconds (1);
			Assert.Equal (Application.persistentDataPath + "/screenshot.png", SocialConnector.lastImagePath);
			Assert.True (File.Exists (SocialConnector.lastImagePath));
		} finally {
			// Restored in finally, so a failed assert can't leave later tests running as Android.
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void OptionsClearEverythingThenQuitAndTime1RestoresSpeed ()
	{
		PlayerPrefs.SetInt ("men", 5);
		PlayerPrefs.SetFloat ("hpnow", 10);
		GameObject clear = Make ("Clear", "Untagged", typeof (Animator), typeof (optionsebukuria));
		Engine.Frame ();
		// Both defaults equal the expected values, so a deleted key passes as well as a reset one;
		// quit follows between 1.9 and 2.1 seconds.
		clear.SendMessage ("StartPush");
		Assert.Equal (1, PlayerPrefs.GetInt ("men", 1));
		Assert.Equal (7000, PlayerPrefs.GetFloat ("hpnow", 7000));
		Assert.Equal ("kuriasimasita", Anim (clear).currentState);
		Engine.Seconds (1.9f);
		Assert.False (Engine.quitRequested);
		Engine.Seconds (0.2f);
		Assert.True (Engine.quitRequested);

		// time1 restores a slowed timeScale to 1 on its first frame.
		Time.timeScale = 0.05f;
		Add<time1> ();
		Engine.Frame ();
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void InvisibleTouchAreaDrawsNoVerticesWhereATextDrawsItsRect ()
	{
		var area = Add<GraphicCast> ();
		var text = Add<Text> ();
		Engine.Frame ();
		// GraphicCast yields no vertices, while a Text yields a four-vertex quad.
		Assert.Empty (area.vertices);
		Assert.Equal (4, text.vertices.Count);
	}

	[Fact]
	public void ObjectsRemoveThemselvesAtOnceOrAfterTheirTime ()
	{
		// The first three go on the first frame; Powetiwakie goes between 1.6 and 1.7 seconds,
		// rusifabukikie between 2.4 and 2.5.
		GameObject[] atOnce = { Make ("A", "Untagged", typeof (Destroy)), Make ("B", "Untagged", typeof (Dead)), Make ("C", "Untagged", typeof (vellarexDead)) };
		GameObject rock = Make ("Rock", "Untagged", typeof (Powetiwakie)), weapon = Make ("Weapon", "Untagged", typeof (rusifabukikie));
		Engine.Frame ();
		Assert.All (atOnce, g => Assert.True (g == null));
		Engine.Seconds (1.6f);
		Assert.True (rock != null);
		Engine.Seconds (0.1f);
		Assert.True (rock == null);
		Engine.Seconds (0.7f);
		Assert.True (weapon != null);
		Engine.Seconds (0.1f);
		Assert.True (weapon == null);
	}
}
