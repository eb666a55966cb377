// Unity engine stand-in: Time; each frame the host runs lasts 0.02 s times timeScale.
namespace UnityEngine;

public class Time {
	public static float timeScale = 1, deltaTime, time;
}
