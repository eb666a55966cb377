// Unity engine stand-in: SceneManager; a load runs at the next frame, and the host builds the scene.
using System;
namespace UnityEngine.SceneManagement;

public class SceneManager {
	internal static Action<string> build;
	internal static bool loading;
	static string pending;

	public static void LoadScene (string sceneName) {
		pending = sceneName;
	}
	// Destroys the scene's objects but those kept on load, builds the next scene, then wakes it.
	internal static void LoadPending () {
		if (pending == null)
			return;
		foreach (GameObject g in GameObject.all.ToArray ())
			if (!g.kept && !g.transform.parent)
				Object.Destroy (g);
		loading = true;
		build (pending);
		pending = null;
		loading = false;
		foreach (GameObject g in GameObject.all.ToArray ())
			g.Refresh ();
	}
}
