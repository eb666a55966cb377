// Unity engine stand-in: Material, a blank named asset.
namespace UnityEngine;

public class Material : Object {
}
