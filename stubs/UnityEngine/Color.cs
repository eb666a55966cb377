// Unity engine stand-in: Color.
namespace UnityEngine;

public record struct Color (float r, float g, float b, float a) {
	public static Color white = new Color (1, 1, 1, 1), blue = new Color (0, 0, 1, 1);
}
