/*
 * Runs the level-failed screen. On enable it plays its audio, hides the pause button, shows the
 * background after 0.5 s and accepts taps after 1 s. Taps are raycast from targetCamera and
 * matched by collider name; Home and Levelreplay pass to LevelFail_BikeMaster after a pop
 * animation.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {
	public GameObject Titleobj;
	bool spinflap;
	public LevelFail_BikeMaster levelFail_BMRef;
	public GameObject Home,Replay,Moregames,Bg;
	public Camera targetCamera;
	RaycastHit hit = new RaycastHit();

	public GameObject pauseBtn;

	public bool retryReady;
	void OnEnable()
	{
		Bg.SetActive (false);
		Invoke ("adddelay", 1f);
		Invoke ("Enablebg", 0.5f);
		// An AudioSource is added if missing so the Play call below has a source; a newly added
		// one has no clip.
		if (!GetComponent<AudioSource>())
			gameObject.AddComponent<AudioSource>();
		GetComponent<AudioSource>().Play();
		pauseBtn.SetActive (false);
		retryReady = false;
		Invoke ("MakeretryReadyTrue", 1f);
	}

	void MakeretryReadyTrue()
	{
		retryReady = true;
	}
	void adddelay()
	{
	}
	void Enablebg()
	{
		Bg.SetActive(true);
	}
	void Update()
	{
		if(!retryReady)
			return;
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = targetCamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.name == "Home")
				{
					print ("GO home");
					// ScaleFrom starts the button at 1.2 times its scale and eases it back over
					// 0.3 s while the action runs at once.
					iTween.ScaleFrom (hit.transform.gameObject, iTween.Hash ("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
					levelFail_BMRef.GoHome ();
				}
				else
				if (hit.collider.name == "Levelreplay")
				{
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    levelFail_BMRef.Replay();
                }
                else
				if (hit.collider.name == "Moregames")
				{
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                }

			}
		}
		
		
	}
}
