/*
 * Drives the level-selection screen: opening it closes the main menu and upgrade page, clears the
 * AI and multiplayer flags, then redraws every level tile from the unlocked count stored for the
 * current world. AssignLocks reads that count per world and sets each tile's number, lock and flag
 * images by position under LevelsParent. Choosing a tile either starts the game scene or asks
 * AdManager to sell levels. The static unlockalllevels writes 15 unlocked levels for both worlds
 * and, when a screen instance has run Start, refreshes it through the static mee reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_BikeMaster : MonoBehaviour {

	public  Menu_BikeMaster menuScriptRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public LevelButtonsCreator_BM levelButtonsCreatorRef;
	public SelectWorld_BM worldSelectionRef;
    public RateUs_BM rateScriptRef;
    public GameObject[] objs;
    public GameObject[] objectsType1,objectsType2,objectsType3;
	private int totallevels;
	private int unlokedlevelcount;
	private int levelsUnlocked = 1;
	private float moveValue = 100f;
	private float levval = -1230f;
	private GameObject LevelnumberObj;
	public static int SelectedLevel=1;
	public Image title;
	public Sprite[] titleImgs;
	/// <summary>
	/// Set in Start, so it stays null until a selection screen has started; unlockalllevels checks
	/// it before touching any instance.
	/// </summary>
	public static LevelSelection_BikeMaster mee;
	public GameObject Loading;
	public Scrollbar HorizontalBar;//For showing difficulty of levels horit=zontally
	public GameObject LevelsParent;

	// Use this for initialization
	void Start () {
		mee=this;
	}
	public  void showrating()
	{
        print("showrate");
        rateScriptRef.Open ();
		rateScriptRef.AssignText ("Rate to support");
	}
	//Show this menu
	public void Open()
	{
		gameObject.SetActive (true);
		Loading.SetActive (false);
		upgradeScriptRef.Close ();
		Menu_BikeMaster.Is_Ai = false;
		Menu_BikeMaster.IsMultiPlayer = false;
		menuScriptRef.Close ();
		// Only worlds 1 and 2 are checked, each against its own stored count; at 15 or more the
		// third objectsType1 entry is hidden.
		if (SelectWorld_BM.selectedWorld == 1)
		{
			if (PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked, 1) >= 15)
				objectsType1 [2].SetActive (false);

		}
		else if (SelectWorld_BM.selectedWorld == 2) {
			if (PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wb_Unlocked, 1) >= 15)
				objectsType1 [2].SetActive (false);
		}
		// Resets the tile container to its origin before AssignLocks redraws the tiles.
		LevelsParent.transform.localPosition = Vector3.zero;
		AssignLocks();
         
		if (AdManager.instance)
			AdManager.instance.RunActions ( AdManager.PageType.LvlSelection ,SelectedLevel);
	}
	//On Enable Part
	void OnEnable()
	{
		DailyChallangePage_BM.isDailyChalLevelPlaying=false;
		// The sprite index is the world number minus one, so world 1 uses titleImgs[0];
		// selectedWorld must be at least 1.
		title.overrideSprite=titleImgs[SelectWorld_BM.selectedWorld-1];
	}
	//Close this menu
	public void Close()
	{
		gameObject.SetActive (false);
	}
	//Opens world selection
	public void OpenWorldSelection()
	{
		Close ();
		worldSelectionRef.Open ();
	
	}
	//Opens maihnmenu
	public void OpenMenu()
	{
		Close ();
		menuScriptRef.Open ();
	}
	public void StoreLevlsunlock()
	{
		print ("unlock levels..");
		if (AdManager.instance)
			AdManager.instance.BuyItem(AdManager.ItemType.Level, true);
	}
	//Upgrade to full version
	public static void unlockalllevels(){
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wa_Unlocked, 15);
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wb_Unlocked, 15);
		if(mee)
			mee.objectsType1[2].SetActive(false);
		if (LevelButtonsCreator_BM.mee)
			LevelButtonsCreator_BM.mee.RefreshTiles ();
		if (mee)
			mee.AssignLocks ();
		PlayerPrefs.SetString ("UnlockAllLevels","Done");
		print (PlayerPrefs.GetString ("UnlockAllLevels") + ":=== UnlockAllLevels");
		// Restores normal time and sets startwithPage to 4.
		Time.timeScale = 1;
		AllMenuController_BikeMaster.startwithPage = 4;
	}
	/// <summary>
	/// Each child of LevelsParent is one tile, and its index i gives level i+1. Inside a tile,
	/// children are told apart only by name ("Text", "Lock", "Flag"); other children are left
	/// alone.
	/// </summary>
	public  void AssignLocks()
	{
        totallevels = LevelsParent.transform.childCount;
		// World 2 reads its own key and any other world reads the first one; the default of 1
		// keeps level 1 open when nothing is stored.
		unlokedlevelcount = PlayerPrefManager.getIntVal (SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked, 1);
		print (unlokedlevelcount + ".." + totallevels);
		for (int i = 0; i <totallevels; i++) 
		{
            for (int j = 0; j <LevelsParent.transform.GetChild(i).childCount; j++)
            {
                LevelnumberObj = LevelsParent.transform.GetChild(i).GetChild(j).gameObject;
                if (LevelnumberObj.name == "Text")
                    LevelnumberObj.GetComponent<Text>().text = ""+(i + 1);
                
                //Assign lock image
                if (LevelnumberObj.name == "Lock")
                {
                    // Lock is hidden for the first unlokedlevelcount tiles; with a count of 3,
                    // tiles 1 to 3 are open and tile 4 onward are locked.
                    if (i < unlokedlevelcount)
                    {
                        LevelnumberObj.GetComponent<Image>().enabled=false;	                       
                    }
                    else
                    {                     
                        LevelnumberObj.GetComponent<Image>().enabled=true;
                    }
                }
                //Assign flag
	             if(LevelnumberObj.name == "Flag")
                {					

						 // Flag shows only on levels before the highest unlocked one: with a count
						 // of 3, levels 1 and 2 get flags and level 3, the one still to play, does
						 // not.
						 if (i+1 < unlokedlevelcount)
	                   {
	                          LevelnumberObj.GetComponent<Image>().enabled=true;
	                   }
	                   else
	                  {
	                          LevelnumberObj.GetComponent<Image>().enabled=false;
	                   }	
                }                
                
            }
		}
		print ("unlokedlevelcount:=="+unlokedlevelcount);
        // The bar moves only past 2 unlocked levels and is scaled against 15 levels, so 6 unlocked
        // gives 0.4.
        if (unlokedlevelcount > 2)
        {
            HorizontalBar.value=unlokedlevelcount / 15.0f;

		}
		// Cleared after use; every call reads the count again from storage.
		unlokedlevelcount = 0;
	}

	public void ShowUpgrade()
	{
		Close ();
        upgradeScriptRef.Open ();

	}
	
	/// <summary>
	/// index is the 1-based level number from the tile. It plays only if the world's stored unlock
	/// count is at least index; otherwise it goes to the level purchase.
	/// </summary>
	public void OpenUpgrade(int index)
	{
        if (PlayerPrefManager.getIntVal(SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked, 1)>=index)
        {
            Close();
            SelectedLevel = index;
            // LevelsManager indexes its levels array from zero, so level 3 loads entry 2.
            LevelsManager.levelToLoad = (SelectedLevel - 1);
            loading.LoadTheLevel("Game_Main");
            if (Loading != null)
                Loading.SetActive(true);
        }
        else
        {
            if (AdManager.instance)
                AdManager.instance.BuyItem(AdManager.ItemType.Level, true);
        }
		
	}
}
