using UnityEngine;

/// <summary>
/// Builds one level tile per level under this object, from a tile prefab whose children are
/// "Text", "Lock" and "Flag".
/// </summary>
public class LevelButtonsCreator_BM : MonoBehaviour {
	public static LevelButtonsCreator_BM mee;
	public GameObject tilePrefab;

	void Awake () {
		mee = this;
		RefreshTiles ();
	}
	public void RefreshTiles ()
	{
		for (int i = transform.childCount; i < 15; i++)
			Instantiate (tilePrefab).transform.parent = transform;
	}
}
