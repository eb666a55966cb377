// Unity engine stand-in: GameObject; every object of the scene is kept in one list.
using System;
using System.Collections.Generic;
namespace UnityEngine;

public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject> ();
	internal List<Component> components = new List<Component> ();
	internal bool kept;
	public Transform transform;
	public bool activeSelf { get; private set; } = true;
	public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		all.Add (this);
	}
	public static GameObject Find (string name) {
		return all.Find (g => g.name == name && g.activeInHierarchy);
	}
	public void SetActive (bool value) {
		activeSelf = value;
		Refresh ();
	}
	// Runs Awake, OnEnable and OnDisable where this object's subtree changed state.
	internal void Refresh () {
		foreach (Component c in components.ToArray ())
			c.Sync ();
		foreach (Transform child in transform)
			child.gameObject.Refresh ();
	}
	public T AddComponent<T> () where T : Component, new () {
		T c = new T ();
		c.gameObject = this;
		components.Add (c);
		c.Sync ();
		return c;
	}
	public T GetComponent<T> () where T : Component {
		foreach (Component c in components)
			if (c is T found && c)
				return found;
		return null;
	}
	public T GetComponentInChildren<T> () where T : Component {
		// Inactive children are searched too, unlike Unity's default, which skips inactive
		// objects.
		T found = GetComponent<T> ();
		foreach (Transform child in transform)
			if (!found)
				found = child.gameObject.GetComponentInChildren<T> ();
		return found;
	}
	// Calls the method, private ones too, on each MonoBehaviour of this object.
	public void SendMessage (string methodName, object value = null) {
		// A message that no component takes throws here, unlike Unity, which logs an error.
		bool received = false;
		foreach (Component c in components.ToArray ())
			received |= c is MonoBehaviour m && m.Call (methodName, value);
		if (!received)
			throw new MissingMethodException (name, methodName);
	}
	internal GameObject Clone () {
		GameObject copy = new GameObject (name) { activeSelf = activeSelf };
		copy.transform.localPosition = transform.localPosition;
		copy.transform.localScale = transform.localScale;
		foreach (Component c in components)
			if (c != transform)
				copy.components.Add (c.CopyTo (copy));
		foreach (Transform child in transform)
			child.gameObject.Clone ().transform.parent = copy.transform;
		return copy;
	}
	internal void Unload () {
		all.Remove (this);
		foreach (Component c in components)
			c.destroyed = true;
		foreach (Transform child in transform)
			Destroy (child.gameObject);
	}
}
