/*
 * A page whose Open and Close show or hide its own object, plus two static mode flags.
 */
using UnityEngine;

public class Menu_BikeMaster : MonoBehaviour {
	public static bool Is_Ai;
	public static bool IsMultiPlayer;

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}
}
