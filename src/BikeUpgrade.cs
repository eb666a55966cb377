/*
 * Keeps the last awoken instance in Instance, plus start position and distance fields.
 */
using UnityEngine;

public class BikeUpgrade : MonoBehaviour {
	public static BikeUpgrade Instance;
	public Vector3 StartPosition, FinalPosition;
	public float distance;

	void Awake () {
		Instance = this;
	}
}
