// Unity engine stand-in: Screen, a 1920x1080 display.
namespace UnityEngine;

public class Screen {
	public static int width = 1920, height = 1080;
}
