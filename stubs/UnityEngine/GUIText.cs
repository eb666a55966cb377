// Unity engine stand-in: GUIText.
namespace UnityEngine;

public class GUIText : Behaviour {
	public string text;
	public int fontSize;
}
