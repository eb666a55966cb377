/*
 * World page that Open shows; selectedWorld starts at 1 and is static, so it outlives scene loads.
 */
using UnityEngine;

public class SelectWorld_BM : MonoBehaviour {
	public static int selectedWorld = 1;

	public void Open ()
	{
		gameObject.SetActive (true);
	}
}
