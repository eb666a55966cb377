// Unity engine stand-in: RaycastHit.
namespace UnityEngine;

public struct RaycastHit {
	public Collider collider;
	public Transform transform => collider.transform;
}
