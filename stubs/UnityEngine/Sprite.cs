// Unity engine stand-in: Sprite, a blank named asset.
namespace UnityEngine;

public class Sprite : Object {
}
