// Unity engine stand-in: Vector2.
namespace UnityEngine;

public record struct Vector2 (float x, float y) {
	public static implicit operator Vector2 (Vector3 v) {
		return new Vector2 (v.x, v.y);
	}
}
