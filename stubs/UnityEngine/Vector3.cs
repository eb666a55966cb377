// Unity engine stand-in: Vector3.
namespace UnityEngine;

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 zero => new Vector3 (0, 0, 0);
	public static Vector3 one => new Vector3 (1, 1, 1);

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}
	public static Vector3 operator - (Vector3 a, Vector3 b) {
		return a + b * -1;
	}
	public static Vector3 operator * (Vector3 v, float f) {
		return new Vector3 (v.x * f, v.y * f, v.z * f);
	}
	public override string ToString () {
		// Prints floats in full, unlike Unity, which rounds them to fixed decimals.
		return "(" + x + ", " + y + ", " + z + ")";
	}
}
