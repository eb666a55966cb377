// Unity engine stand-in: Transform, with children, position and scale (no rotation).
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine;

public class Transform : Component, IEnumerable {
	List<Transform> children = new List<Transform> ();
	Transform parentTransform;
	public Vector3 localPosition, localScale = Vector3.one;

	public Transform parent {
		get { return parentTransform; }
		set {
			parentTransform?.children.Remove (this);
			parentTransform = value;
			value.children.Add (this);
			gameObject.Refresh ();
		}
	}
	public Vector3 position {
		// Parent scale is ignored here, unlike Unity, where it scales the local offset.
		get { return parent ? parent.position + localPosition : localPosition; }
		set { localPosition = parent ? value - parent.position : value; }
	}
	public int childCount => children.Count;

	public Transform GetChild (int index) {
		return children [index];
	}
	public IEnumerator GetEnumerator () {
		return children.ToArray ().GetEnumerator ();
	}
}
