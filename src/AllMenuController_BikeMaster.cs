using UnityEngine;

public class AllMenuController_BikeMaster : MonoBehaviour {
	public static int startwithPage = 0;
	public GameObject[] pages;

	// Opens the page numbered startwithPage: 0 the main menu, 4 the level picker.
	void Start () {
		pages [startwithPage].SendMessage ("Open");
	}
}
