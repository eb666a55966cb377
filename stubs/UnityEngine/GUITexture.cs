// Unity engine stand-in: GUITexture, placed at its viewport position plus pixelInset.
namespace UnityEngine;

public class GUITexture : Behaviour {
	public Texture2D texture;
	public Rect pixelInset;

	public bool HitTest (Vector2 screenPosition) {
		float x = screenPosition.x - transform.position.x * Screen.width - pixelInset.x;
		float y = screenPosition.y - transform.position.y * Screen.height - pixelInset.y;
		return x >= 0 && x <= pixelInset.width && y >= 0 && y <= pixelInset.height;
	}
}
