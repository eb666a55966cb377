// Unity engine stand-in: UI.Scrollbar.
namespace UnityEngine.UI;

public class Scrollbar : Behaviour {
	public float value;
}
