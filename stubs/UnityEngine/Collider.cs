// Unity engine stand-in: Collider, a box of size 1 scaled by its transform.
namespace UnityEngine;

public class Collider : Component {
}
