// Unity engine stand-in: Object, with Unity's null rules (a destroyed object is == null and false).
namespace UnityEngine;

public class Object {
	public virtual string name { get; set; }
	internal bool destroyed;

	static bool Alive (Object o) {
		return !ReferenceEquals (o, null) && !o.destroyed;
	}
	public static bool operator == (Object a, Object b) {
		return Alive (a) ? ReferenceEquals (a, b) : !Alive (b);
	}
	public static bool operator != (Object a, Object b) {
		return !(a == b);
	}
	public static implicit operator bool (Object o) {
		return Alive (o);
	}
	public static T Instantiate<T> (T original) where T : Object {
		GameObject copy = (original as GameObject).Clone ();
		copy.name += "(Clone)";
		copy.Refresh ();
		return copy as T;
	}
	public static void Destroy (Object o) {
		// Takes effect at once, unlike Unity, which destroys the object after the current frame's
		// updates.
		o.destroyed = true;
		if (o is GameObject g)
			g.Unload ();
	}
	public static void DontDestroyOnLoad (Object o) {
		(o as GameObject).kept = true;
	}
}
