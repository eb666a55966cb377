/*
 * Passes a scene name to SceneManager, which loads it at the next frame.
 */
using UnityEngine.SceneManagement;

public class loading {

	public static void LoadTheLevel (string scene)
	{
		SceneManager.LoadScene (scene);
	}
}
