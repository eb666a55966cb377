// Unity engine stand-in: Texture2D, a blank named asset.
namespace UnityEngine;

public class Texture2D : Object {
}
