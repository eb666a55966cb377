/*
 * EditMode shows the build controls; nowinTestMode is a static flag kept across scenes.
 */
using UnityEngine;

public class MainView : MonoBehaviour {
	public static bool nowinTestMode;
	public GameObject buildControls;

	//show the build controls
	public void EditMode ()
	{
		buildControls.SetActive (true);
	}
}
