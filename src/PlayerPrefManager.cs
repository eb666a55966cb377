using UnityEngine;

/// <summary>
/// Saved progress: the unlocked level count of each world.
/// </summary>
public class PlayerPrefManager {
	public const string levels_Wa_Unlocked = "levels_Wa_Unlocked";
	public const string levels_Wb_Unlocked = "levels_Wb_Unlocked";

	public static int getIntVal (string key, int defaultValue)
	{
		return PlayerPrefs.GetInt (key, defaultValue);
	}
	public static void setIntVal (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
	}
}
