// Unity engine stand-in: PlayerPrefs, kept in memory.
using System.Collections.Generic;
namespace UnityEngine;

public class PlayerPrefs {
	static Dictionary<string, object> prefs = new Dictionary<string, object> ();

	public static int GetInt (string key, int defaultValue = 0) {
		return prefs.GetValueOrDefault (key) is int value ? value : defaultValue;
	}
	public static void SetInt (string key, int value) {
		prefs [key] = value;
	}
	public static string GetString (string key) {
		return prefs.GetValueOrDefault (key) as string ?? "";
	}
	public static void SetString (string key, string value) {
		prefs [key] = value;
	}
}
