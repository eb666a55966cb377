// Unity engine stand-in: MonoBehaviour, with Unity's lifecycle and the frame that the host runs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	static List<(MonoBehaviour target, string method, float time)> invokes = new ();
	bool awoken, live, started;

	public static void print (object message) {
		Debug.Log (message);
	}
	public void Invoke (string methodName, float time) {
		invokes.Add ((this, methodName, Time.time + time));
	}
	internal bool Call (string methodName, object value = null) {
		MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		return method != null;
	}
	internal override void Sync () {
		if (SceneManager.loading || destroyed)
			return;
		if (!awoken && gameObject.activeInHierarchy) {
			awoken = true;
			Call ("Awake");
		}
		if (live != (enabled && gameObject.activeInHierarchy)) {
			live = !live;
			Call (live ? "OnEnable" : "OnDisable");
		}
	}
	// One frame: a pending scene load, Start before the first Update, Update, then due Invokes.
	internal static void Frame () {
		SceneManager.LoadPending ();
		// Each frame lasts a fixed 0.02 s times timeScale, unlike Unity, which measures real frame
		// time.
		Time.deltaTime = 0.02f * Time.timeScale;
		Time.time += Time.deltaTime;
		List<MonoBehaviour> running = GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().Where (m => m.live).ToList ();
		foreach (MonoBehaviour m in running)
			if (!m.started && m.live && m) {
				m.started = true;
				m.Call ("Start");
			}
		foreach (MonoBehaviour m in running)
			if (m.live && m)
				m.Call ("Update");
		foreach (var due in invokes.Where (i => i.time <= Time.time).ToList ()) {
			invokes.Remove (due);
			if (due.target)
				due.target.Call (due.method);
		}
		Input.tapped = false;
	}
}
