/*
 * Plays the example host in-process: Play points the console at a fresh StringWriter, queues a
 * scene and feeds command lines to Program.Run, and the asserts look objects up by name. Statics
 * and the in-memory PlayerPrefs outlive each Play and each test, so tests set what they rely on
 * and put changed statics back, and parallel runs are disabled.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the example's scenes with the commands a user would type.
public class GameTests {
	/// <summary>
	/// Replaced only by Play, so output from later Run calls in the same test keeps accumulating
	/// here.
	/// </summary>
	static StringWriter log;

	static void Play (string scene, params string[] commands) {
		Console.SetOut (log = new StringWriter ());
		Program.Start (scene);
		Run (commands);
	}
	static void Run (params string[] commands) {
		foreach (string command in commands)
			Program.Run (command);
	}
	static GameObject Find (string name) => Program.Find (name);
	static bool Active (string name) => Program.Find (name).activeInHierarchy;
	static string GuiText (string name) => Find (name).GetComponent<GUIText> ().text;
	static float Bar () => Find ("Scrollbar").GetComponent<Scrollbar> ().value;
	// Each tile's number, then L for a lock and F for a flag.
	static string Tiles () {
		string tiles = "";
		// Relies on the tile prefab's child order in Program: Text, Lock and Flag as children 0 to
		// 2.
		foreach (Transform tile in Find ("LevelsParent").transform)
			tiles += " " + tile.GetChild (0).GetComponent<Text> ().text + (tile.GetChild (1).GetComponent<Image> ().enabled ? "L" : "") + (tile.GetChild (2).GetComponent<Image> ().enabled ? "F" : "");
		return tiles;
	}

	[Fact]
	public void MenuOpensThePageNumberedStartwithPage () {
		Play ("MainMenu", "set AllMenuController_BikeMaster.startwithPage 0", "wait 0.1");
		Assert.True (Active ("Menu"));
		// The second Play's load destroys the first scene's objects that are not kept, so Find
		// sees the new ones.
		Play ("MainMenu", "set AllMenuController_BikeMaster.startwithPage 4", "wait 0.1");
		// Reset before the asserts so that a failing one cannot leave page 4 for later tests.
		AllMenuController_BikeMaster.startwithPage = 0;
		Assert.False (Active ("Menu"));
		Assert.True (Active ("LevelSelection"));
	}

	[Fact]
	public void PickerShowsTheSelectedWorldsProgress () {
		// Prefs and the world are set before the first frame, so the scene reads them when it
		// wakes.
		Play ("MainMenu", "pref levels_Wa_Unlocked 3", "pref levels_Wb_Unlocked 6", "set SelectWorld_BM.selectedWorld 1", "wait 0.1");
		// Moved away so the assert below can show that Open puts it back at zero.
		Find ("LevelsParent").transform.localPosition = new Vector3 (-500, 0, 0);
		Run ("press LevelSelection Open");
		Assert.Equal (" 1F 2F 3 4L 5L 6L 7L 8L 9L 10L 11L 12L 13L 14L 15L", Tiles ());
		Assert.Equal (0.2f, Bar ());
		Assert.Equal (Vector3.zero, Find ("LevelsParent").transform.localPosition);
		Assert.Contains ("No ad on page LvlSelection", log.ToString ());
		// There are no pref commands here: the values set above are still in memory, so world 2
		// shows 6 unlocked.
		Play ("MainMenu", "set SelectWorld_BM.selectedWorld 2", "press LevelSelection Open");
		Assert.Equal (" 1F 2F 3F 4F 5F 6 7L 8L 9L 10L 11L 12L 13L 14L 15L", Tiles ());
		Assert.Equal (0.4f, Bar ());
		Assert.Equal ("World2Title", Find ("Title").GetComponent<Image> ().overrideSprite.name);
		Play ("MainMenu", "pref levels_Wb_Unlocked 15", "press LevelSelection Open");
		Assert.False (Active ("UnlockAllOffer"));
		Play ("MainMenu", "pref levels_Wb_Unlocked 2", "press LevelSelection Open");
		SelectWorld_BM.selectedWorld = 1;
		Assert.Equal (0, Bar ());
	}

	[Fact]
	public void PickingAnUnlockedLevelLoadsItInTheGameScene () {
		// OpenUpgrade 6 in world 2 shows Loading; the wait's first frame performs the scene load,
		// after which the Level6 and Theme2 copies are live.
		Play ("MainMenu", "pref levels_Wa_Unlocked 3", "pref levels_Wb_Unlocked 6", "set SelectWorld_BM.selectedWorld 2", "press LevelSelection Open", "press LevelSelection OpenUpgrade 6");
		SelectWorld_BM.selectedWorld = 1;
		Assert.True (Active ("Loading"));
		Run ("wait 0.1");
		Assert.True (Active ("Level6(Clone)"));
		Assert.True (Active ("Theme2(Clone)"));
		Assert.Equal ("WorldSky", RenderSettings.skybox.name);
	}

	[Fact]
	public void ALockedLevelOffersThePurchaseThatAnswersUnpaid () {
		Play ("MainMenu", "pref levels_Wa_Unlocked 3", "press LevelSelection Open", "press LevelSelection OpenUpgrade 9", "press LevelSelection StoreLevlsunlock", "wait 0.1");
		// Splitting on the message gives n + 1 parts, so 3 means it was printed twice.
		Assert.Equal (3, log.ToString ().Split ("Level purchase: not paid").Length);
		Assert.Equal (3, PlayerPrefs.GetInt (PlayerPrefManager.levels_Wa_Unlocked));
		Assert.True (Active ("LevelSelection"));
	}

	[Fact]
	public void APaidPurchaseUnlocksAllLevelsAndReopensThePicker () {
		Play ("MainMenu", "pref levels_Wa_Unlocked 3", "pref levels_Wb_Unlocked 3", "press LevelSelection Open", "wait 0.1");
		// Set after the first frames, once AdManager.Awake has set instance, and cleared right
		// after the one command that needs it.
		AdManager.instance.answerPaid = true;
		Run ("press LevelSelection OpenUpgrade 9");
		AdManager.instance.answerPaid = false;
		Assert.Equal (15, PlayerPrefs.GetInt (PlayerPrefManager.levels_Wb_Unlocked));
		Assert.Equal (" 1F 2F 3F 4F 5F 6F 7F 8F 9F 10F 11F 12F 13F 14F 15", Tiles ());
		// Reset before the assert so later tests start on page 0; the reload is expected to open
		// the picker.
		Play ("MainMenu", "wait 0.1");
		AllMenuController_BikeMaster.startwithPage = 0;
		Assert.True (Active ("LevelSelection"));
	}

	[Fact]
	public void PickerNavigationOpensEachPage () {
		foreach (string[] step in new [] { new [] { "OpenMenu", "Menu" }, new [] { "OpenWorldSelection", "WorldSelection" }, new [] { "ShowUpgrade", "Upgrade" } }) {
			Play ("MainMenu", "press LevelSelection Open", "press LevelSelection " + step [0]);
			Assert.False (Active ("LevelSelection"));
			Assert.True (Active (step [1]));
		}
		Play ("MainMenu", "press LevelSelection showrating");
		Assert.Equal ("Rate to support", Find ("RateText").GetComponent<Text> ().text);
	}

	[Fact]
	public void GameSceneGivesOddLevelsTheFirstThemeAndTheScenesSky () {
		Play ("Game_Main", "set LevelsManager.levelToLoad 2", "set LevelSelection_BikeMaster.SelectedLevel 3", "wait 0.1");
		Assert.True (Active ("Level3(Clone)"));
		Assert.True (Active ("Theme1(Clone)"));
		Assert.Equal ("SceneSky", RenderSettings.skybox.name);
	}

	[Fact]
	public void MultiplayerDistanceRunsToTheLevelsFinishTrigger () {
		// 820 is the finish of levels[3] at x = 800, less the bike's start at x = -20.
		Play ("Game_Main", "set LevelsManager.levelToLoad 3", "set Menu_BikeMaster.IsMultiPlayer true", "wait 0.1");
		Menu_BikeMaster.IsMultiPlayer = false;
		Assert.Contains (" multiplayer Distance is 820", log.ToString ());
	}

	[Fact]
	public void FailScreenTakesTapsOnlyAfterASecond () {
		// The enable command's own frame loads the scene first; wait 0.4 then runs 20 frames.
		Play ("Game_Main", "set LevelsManager.levelToLoad 0", "enable LevelFail", "wait 0.4");
		Assert.False (Active ("PauseButton"));
		Assert.False (Active ("Bg"));
		Run ("wait 0.2", "tap 400 540");
		Assert.True (Active ("Bg"));
		Assert.DoesNotContain ("GO home", log.ToString ());
		Run ("wait 0.5", "tap 1520 540");
		Assert.Equal (240, Find ("Moregames").transform.localScale.x, 0.01);
		Run ("tap 960 540", "wait 0.1");
		Assert.False (Active ("LevelFail"));
		// The first Home tap, under a second after enabling, is expected to do nothing; this one,
		// after 1.1 s, leads back to the menu.
		Run ("enable LevelFail", "wait 1.1", "tap 400 540", "wait 0.1");
		Assert.Contains ("GO home", log.ToString ());
		Assert.True (Active ("Menu"));
	}

	[Fact]
	public void LevelCompleteScoresAndAddsHalfToTheCash () {
		// Levelcomplete keeps static state between tests, so its private field i is zeroed by
		// reflection first.
		typeof (Levelcomplete).GetField ("i", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, 0);
		// Cash is compared against its starting value, since earlier tests may have added some.
		int cash = PlayerPrefs.GetInt (gameEnum.Earnedcash);
		Play ("LevelEditor", "set Motorcycle_Controller.score 50", "set Leveltarget.roundedRestSeconds 35", "set Menu.lvldistance 1", "wait 0.1");
		Assert.Equal ("3000", GuiText ("Timebonus"));
		Assert.Equal ("4500", GuiText ("Totallevelscore"));
		// Half of the 4500 total, 2250, is added to the cash.
		Assert.Equal ((cash + 2250).ToString (), GuiText ("Cash"));
		Assert.Equal ("Editlevel", Find ("Next").GetComponent<GUITexture> ().texture.name);
		Assert.Equal (new Rect (0, 0, 300, 150), Find ("Next").GetComponent<GUITexture> ().pixelInset);
		// The score, seconds and distance statics still hold from the first Play, so a second 2250
		// brings the cash to cash + 4500.
		Play ("LevelEditor", "wait 0.1");
		Assert.Equal ((cash + 4500).ToString (), GuiText ("Cash"));
		Assert.Equal (200, Find ("Next").GetComponent<GUITexture> ().pixelInset.width);
	}

	[Theory]
	[InlineData (1, 75, "1000")]
	[InlineData (2, 109, "3000")]
	[InlineData (2, 110, "1000")]
	[InlineData (3, 233, "3000")]
	[InlineData (3, 234, "1000")]
	public void TimeBonusHoldsEachDistancesLimits (int distance, int seconds, string bonus) {
		// Each row gives a distance, the remaining seconds and the expected bonus, pinning both
		// sides of each limit, such as 109 and 110 at distance 2.
		Play ("LevelEditor", "set Menu.lvldistance " + distance, "set Leveltarget.roundedRestSeconds " + seconds, "wait 0.1");
		Assert.Equal (bonus, GuiText ("Timebonus"));
	}

	[Fact]
	public void NextReturnsToEditModeOnlyAfterThreeSeconds () {
		// The point 1000, 150 lies inside Next's area, but taps before three seconds are expected
		// to do nothing.
		Play ("LevelEditor", "wait 0.1", "tap 1000 150");
		Assert.False (Active ("BuildControls"));
		Run ("wait 3", "tap 1000 150");
		Assert.True (Find ("Camera").GetComponent<RTCameraController> ());
		Assert.Equal (-1.5f, Find ("Levelcompleteobj").transform.position.x);
		Assert.False (Find ("Levelcompleteobj").GetComponent<Levelcomplete> ());
		Assert.True (Active ("BuildControls"));
		Assert.True (Find ("Throttle").GetComponent<GUITexture> ().enabled);
		Assert.False (MainView.nowinTestMode);
	}

	[Fact]
	public void LevelreplayGoesBackToTestMode () {
		Play ("LevelEditor", "wait 3.1", "tap 500 150");
		Assert.True (MainView.nowinTestMode);
		Assert.True (Find ("Brake").GetComponent<GUITexture> ().enabled);
	}

	[Fact]
	public void EditorSoundsPlayOnceWhenQuietOrLoop () {
		Play ("LevelEditor", "press Editorsound Checksound 1", "press Editorsound Checksound 2");
		AudioSource audio = Find ("Editorsound").GetComponent<AudioSource> ();
		Assert.Equal ("Sound1", audio.playing.name);
		Run ("wait 0.6");
		Assert.False (audio.isPlaying);
		Run ("press Editorsound Checksoundloop 2");
		Assert.True (audio.loop);
		Assert.Equal ("Sound2", audio.playing.name);
	}
}
