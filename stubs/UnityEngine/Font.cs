// Unity engine stand-in: Font, a blank named asset.
namespace UnityEngine;

public class Font : Object {
}
