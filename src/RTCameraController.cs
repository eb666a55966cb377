/*
 * Empty component; a test checks that one has been added to the editor camera.
 */
using UnityEngine;

public class RTCameraController : MonoBehaviour {
}
