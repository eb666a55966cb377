/*
 * Queues a scene load: MainMenu to go home, Game_Main to replay.
 */
using UnityEngine;

public class LevelFail_BikeMaster : MonoBehaviour {

	public void GoHome ()
	{
		loading.LoadTheLevel ("MainMenu");
	}
	public void Replay ()
	{
		loading.LoadTheLevel ("Game_Main");
	}
}
