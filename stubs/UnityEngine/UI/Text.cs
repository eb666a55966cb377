// Unity engine stand-in: UI.Text.
namespace UnityEngine.UI;

public class Text : Behaviour {
	public string text;
}
