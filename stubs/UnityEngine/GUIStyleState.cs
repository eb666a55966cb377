// Unity engine stand-in: GUIStyleState.
namespace UnityEngine;

public class GUIStyleState {
	public Color textColor;
}
