/*
 * Builds the play scene: Awake instantiates the chosen level prefab and a theme, and Start, which
 * follows Awake, reads the finish line from that level for multiplayer distance.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour {
    public Material [] WorldSky;
    public GameObject[] levels;
    GameObject gob;
    public GameObject[] Themes;
    public static int levelToLoad = 0;
    public int DummyLevelNo;

    void  Awake()
	{
		print("GOT NO: a d "+RenderSettings.ambientSkyColor);
		Debug.Log ("--- "+SelectWorld_BM.selectedWorld);
		
		// levelToLoad is the zero-based index set by level selection and must lie inside levels.
		gob = Instantiate (levels[levelToLoad]);
		gob.SetActive (true);
		// Theme follows the level number's parity: level 4 gets Themes[1] and the first sky
		// material, while odd levels get Themes[0] and keep the current skybox.
		if (LevelSelection_BikeMaster.SelectedLevel % 2 == 0) {
									Instantiate (Themes [1]);
								RenderSettings.skybox = WorldSky [0];
						} else {
									Instantiate (Themes [0]);
						}
       
	}

    void Start()
    {
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            BikeUpgrade.Instance.FinalPosition = gob.GetComponentInChildren<LevelFinishTrigger>().transform.position;
            // Only the x axis counts; a start at x 0 and a finish at x 350 give 350.
            BikeUpgrade.Instance.distance = Mathf.Abs(BikeUpgrade.Instance.StartPosition.x - BikeUpgrade.Instance.FinalPosition.x);
            Debug.Log(" multiplayer Distance is " + BikeUpgrade.Instance.distance);
        }
    }

	public static string GetThemeFrmLvl(int lvl)
	{
		return string.Empty;
	}
}
