// Unity engine stand-in: FontStyle.
namespace UnityEngine;

public enum FontStyle {
	Normal,
	Bold
}
