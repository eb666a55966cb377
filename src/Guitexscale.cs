// Screen.width / ydashval and Screen.width / zval are w and h scaled from the reference screen.
public class Guitexscale {
	public static float ydashval, zval;

	public static void buttoncalculations (float w, float h, float refW, float refH)
	{
		ydashval = refW / w;
		zval = UnityEngine.Screen.width * refH / (h * UnityEngine.Screen.height);
	}
}
