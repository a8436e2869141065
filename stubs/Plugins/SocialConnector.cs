// Stand-in for the SocialConnector share plugin. There is no share sheet: it takes what would go to it (text,
// link, image path), keeps the last share for the host to read, and prints it.
using System;

public static class SocialConnector
{
	public static string lastText, lastUrl, lastImagePath;

	public static void Share (string text, string url) { Share (text, url, null); }

	public static void Share (string text, string url, string textureUrl)
	{
		lastText = text;
		lastUrl = url;
		lastImagePath = textureUrl;
		Console.WriteLine ("share: " + text + " " + url + (textureUrl == null ? "" : " " + textureUrl));
	}
}
