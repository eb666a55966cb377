// Unity engine stand-in: AudioClip, a blank named asset.
namespace UnityEngine;

public class AudioClip : Object {
}
