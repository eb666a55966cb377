// Unity engine stand-in: Mathf.
using System;
namespace UnityEngine;

public class Mathf {
	public static int Abs (int value) {
		return Math.Abs (value);
	}
	public static float Abs (float value) {
		return Math.Abs (value);
	}
	public static float Round (float value) {
		return MathF.Round (value);
	}
}
