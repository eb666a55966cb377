// Unity engine stand-in: UI.Image.
namespace UnityEngine.UI;

public class Image : Behaviour {
	public Sprite overrideSprite;
}
