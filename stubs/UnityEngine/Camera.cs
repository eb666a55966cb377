// Unity engine stand-in: Camera; screen pixels are world units.
namespace UnityEngine;

public class Camera : Behaviour {
	public Ray ScreenPointToRay (Vector3 position) {
		return new Ray (position);
	}
}
