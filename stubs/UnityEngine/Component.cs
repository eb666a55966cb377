// Unity engine stand-in: Component.
namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public override string name { get => gameObject.name; set => gameObject.name = value; }

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T> ();
	}
	internal virtual void Sync () {
	}
	internal Component CopyTo (GameObject owner) {
		Component copy = (Component)MemberwiseClone ();
		copy.gameObject = owner;
		return copy;
	}
}
