using System.Collections.Generic;

public static class Localization
{
	static readonly Dictionary<string, string> texts = new Dictionary<string, string> {
		{ "pause", "Pause" }
	};

	public static string getText (string key)
	{
		string text;
		return texts.TryGetValue (key, out text) ? text : key;
	}
}
