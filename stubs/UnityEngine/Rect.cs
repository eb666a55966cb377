// Unity engine stand-in: Rect.
namespace UnityEngine;

public record struct Rect (float x, float y, float width, float height);
