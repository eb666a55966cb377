// Unity engine stand-in: RenderSettings.
namespace UnityEngine;

public class RenderSettings {
	public static Material skybox;
	public static Color ambientSkyColor;
}
