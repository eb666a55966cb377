// Unity engine stand-in: RectOffset (nothing is drawn).
namespace UnityEngine;

public class RectOffset {
	public RectOffset (int left, int right, int top, int bottom) {
	}
}
