// Unity engine stand-in: Ray, cast straight into the screen.
namespace UnityEngine;

public record struct Ray (Vector3 origin);
