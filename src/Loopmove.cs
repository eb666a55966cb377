/*
 * Empty component, added as a marker to the level-complete camera.
 */
using UnityEngine;

public class Loopmove : MonoBehaviour {
}
