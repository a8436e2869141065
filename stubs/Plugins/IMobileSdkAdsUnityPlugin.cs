// Stand-in for the icon-ad SDK's Unity plugin (IMobileSdkAdsUnityPlugin). No ad service is reached: it keeps
// the registered and started spots and the icon-ad views it would show, for the host to read.
using System.Collections.Generic;

public class IMobileIconParams
{
	public int iconNumber;
}

public static class IMobileSdkAdsUnityPlugin
{
	public enum AdType { Horizontal }
	public enum AdAlignPosition { Center }
	public enum AdValignPosition { Bottom }

	/// <summary>An icon-ad view as it would stand on the screen.</summary>
	public class IconAdView
	{
		public int id;
		public string spotId;
		public int iconNumber;
		public AdType type;
		public AdAlignPosition align;
		public AdValignPosition valign;
		public bool visible;
	}

	static readonly HashSet<string> registered = new HashSet<string> ();
	static readonly HashSet<string> started = new HashSet<string> ();

	/// <summary>The views shown so far, by id; the host reads (and may clear) them.</summary>
	public static readonly Dictionary<int, IconAdView> views = new Dictionary<int, IconAdView> ();

	public static void registerInline (string publisherId, string mediaId, string spotId) { registered.Add (spotId); }

	public static void start (string spotId) { if (registered.Contains (spotId)) started.Add (spotId); }

	/// <summary>Shows a new visible view on a started spot and returns its id; -1 when the spot is not started.</summary>
	public static int show (string spotId, AdType type, AdAlignPosition align, AdValignPosition valign, IMobileIconParams iconParams)
	{
		if (!started.Contains (spotId)) return -1;
		var view = new IconAdView { id = views.Count + 1, spotId = spotId, iconNumber = iconParams.iconNumber, type = type, align = align, valign = valign, visible = true };
		views [view.id] = view;
		return view.id;
	}

	public static void setVisibility (int adViewId, bool visible)
	{
		if (views.TryGetValue (adViewId, out IconAdView view)) view.visible = visible;
	}
}
