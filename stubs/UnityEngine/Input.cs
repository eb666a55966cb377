// Unity engine stand-in: Input; the host sets a tap for one frame.
namespace UnityEngine;

public class Input {
	public static Vector3 mousePosition { get; internal set; }
	internal static bool tapped;

	public static bool GetMouseButtonDown (int button) {
		return tapped;
	}
}
