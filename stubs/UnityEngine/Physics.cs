// Unity engine stand-in: Physics; a ray hits the first active collider whose box holds its x, y.
namespace UnityEngine;

public class Physics {
	public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit ();
		foreach (GameObject g in GameObject.all) {
			Collider collider = g.GetComponent<Collider> ();
			Vector3 offset = ray.origin - g.transform.position, size = g.transform.localScale;
			if (g.activeInHierarchy && collider && Mathf.Abs (offset.x) <= size.x / 2 && Mathf.Abs (offset.y) <= size.y / 2) {
				hitInfo.collider = collider;
				return true;
			}
		}
		return false;
	}
}
