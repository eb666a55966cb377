// Unity engine stand-in: GUIStyle (nothing is drawn).
namespace UnityEngine;

public class GUIStyle {
	public RectOffset padding;
	public Font font;
	public int fontSize;
	public FontStyle fontStyle;
	public GUIStyleState normal = new GUIStyleState ();
}
