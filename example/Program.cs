// The host's part that Unity plays: builds the scenes as their scene files would, runs frames
// and feeds the commands read on standard input.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program {
	/// <summary>
	/// Cleared by Start; the first frame-running command after it runs one extra frame, which
	/// performs the queued load, so earlier set and pref commands are in place for the scene's
	/// Awake and Start.
	/// </summary>
	static bool built;

	public static void Main (string[] args) {
		// Default scene MainMenu; a failing command prints its error and the loop goes on.
		Start (args.Length > 0 ? args [0] : "MainMenu");
		Console.WriteLine ("Commands: press, tap, wait, set, pref, enable, show (see README.md)");
		for (string line; (line = Console.ReadLine ()) != null; ) {
			try {
				Run (line);
			} catch (Exception e) {
				// SendMessage fails inside a reflection call that wraps the exception;
				// GetBaseException gives the inner message.
				Console.WriteLine ("error: " + e.GetBaseException ().Message);
			}
		}
	}
	// Loads the scene at the first command that runs a frame.
	public static void Start (string scene) {
		SceneManager.build = Build;
		SceneManager.LoadScene (scene);
		// LoadScene only queues the name; the next frame-running command does the load through the
		// build hook.
		built = false;
	}
	public static void Run (string line) {
		// Extra spaces are ignored and a blank line does nothing; a missing word throws, which
		// Main reports.
		string[] a = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		if (a [0] == "set") {
			// Writes a public static field, e.g. set SelectWorld_BM.selectedWorld 2, converting
			// the text to the field's type; it runs no frame, so it can precede the scene load.
			string[] name = a [1].Split ('.');
			FieldInfo field = Type.GetType (name [0]).GetField (name [1]);
			field.SetValue (null, Convert.ChangeType (a [2], field.FieldType));
			return;
		}
		if (a [0] == "pref") {
			// Whole numbers are stored as ints so GetInt finds them; other text, such as 3.5, is
			// stored as a string.
			if (int.TryParse (a [2], out int number))
				PlayerPrefs.SetInt (a [1], number);
			else
				PlayerPrefs.SetString (a [1], a [2]);
			return;
		}
		if (!built)
			MonoBehaviour.Frame ();
		built = true;
		switch (a [0]) {
		case "press":
			// Trailing words become one argument, an int when they parse as one: press
			// LevelSelection OpenUpgrade 6 passes 6; with no words an empty string is passed,
			// which a parameterless method ignores.
			string arg = string.Join (" ", a [3..]);
			Find (a [1]).SendMessage (a [2], int.TryParse (arg, out int n) ? n : arg);
			break;
		case "tap":
			// Coordinates are screen pixels; Frame clears tapped at its end, so the tap lasts this
			// one frame.
			Input.mousePosition = new Vector3 (float.Parse (a [1]), float.Parse (a [2]), 0);
			Input.tapped = true;
			MonoBehaviour.Frame ();
			break;
		case "wait":
			// One 0.02 s frame per step: wait 0.1 tests t = 0.01 to 0.09 and runs 5 frames;
			// starting half a step in keeps float drift off the limit.
			for (float t = 0.01f; t < float.Parse (a [1]); t += 0.02f)
				MonoBehaviour.Frame ();
			break;
		case "enable":
			// Sets only the object's own flag; an inactive parent still hides it.
			Find (a [1]).SetActive (true);
			break;
		case "show":
			Show (Find (a [1]).transform, "");
			break;
		default:
			throw new ArgumentException ("unknown command " + a [0]);
		}
	}
	// The first object of that name, active or not.
	public static GameObject Find (string name) {
		// Unlike GameObject.Find, this includes inactive objects and prefab templates, in creation
		// order; Instantiate copies end in (Clone).
		return GameObject.all.Find (g => g.name == name) ?? throw new ArgumentException ("no object " + name);
	}
	static void Show (Transform t, string indent) {
		Console.WriteLine (indent + t.name + (t.gameObject.activeSelf ? "" : " (inactive)") + " at " + t.position + (t.localScale == Vector3.one ? "" : " scale " + t.localScale));
		foreach (Component c in t.gameObject.components) {
			string state = c switch {
				Text text => "\"" + text.text + "\"",
				GUIText text => "\"" + text.text + "\"",
				Image image => image.overrideSprite?.name,
				Scrollbar bar => bar.value.ToString (),
				GUITexture gui => gui.texture?.name + " " + gui.pixelInset.width + "x" + gui.pixelInset.height,
				AudioSource audio => audio.clip?.name + (audio.loop ? " loop" : "") + (audio.isPlaying ? " playing " + audio.playing.name : ""),
				_ => ""
			};
			// Transforms are skipped, as the tree shows them; destroyed components test false.
			if (!(c is Transform) && c)
				Console.WriteLine (indent + "  " + c.GetType ().Name + (c is Behaviour b ? (b.enabled ? " on " : " off ") : " ") + state);
		}
		foreach (Transform child in t)
			Show (child, indent + "  ");
	}
	// Prefabs lie under an inactive object, out of the scene's reach.
	static void Build (string scene) {
		// Build runs while SceneManager.loading is set, so nothing wakes until the scene exists;
		// templates under this inactive root never wake, only their copies do.
		Transform assets = Make ("Prefabs").transform;
		assets.gameObject.SetActive (false);
		if (scene == "MainMenu")
			MainMenu (assets);
		else if (scene == "Game_Main")
			GameMain (assets);
		else if (scene == "LevelEditor")
			LevelEditor ();
		else
			throw new ArgumentException ("no scene " + scene);
	}
	static GameObject Make (string name, Transform parent = null) {
		GameObject g = new GameObject (name);
		if (parent)
			g.transform.parent = parent;
		return g;
	}
	/// <summary>
	/// A blank asset with only a name, which tests compare.
	/// </summary>
	static T Asset<T> (string name) where T : UnityEngine.Object, new () {
		return new T { name = name };
	}
	static void MainMenu (Transform assets) {
		Make ("AdManager").AddComponent<AdManager> ();
		GameObject tile = Make ("Tile", assets);
		// Tests read Text, Lock and Flag by child index, so keep this order.
		Make ("Text", tile.transform).AddComponent<Text> ();
		Make ("Lock", tile.transform).AddComponent<Image> ();
		Make ("Flag", tile.transform).AddComponent<Image> ();
		AllMenuController_BikeMaster menus = Make ("AllMenuController_BikeMaster").AddComponent<AllMenuController_BikeMaster> ();
		Transform canvas = menus.transform;
		LevelSelection_BikeMaster picker = Make ("LevelSelection", canvas).AddComponent<LevelSelection_BikeMaster> ();
		picker.menuScriptRef = Make ("Menu", canvas).AddComponent<Menu_BikeMaster> ();
		picker.worldSelectionRef = Make ("WorldSelection", canvas).AddComponent<SelectWorld_BM> ();
		picker.upgradeScriptRef = Make ("Upgrade", canvas).AddComponent<UpgradePage_BikeMaster> ();
		picker.rateScriptRef = Make ("RateUs", canvas).AddComponent<RateUs_BM> ();
		Make ("RateText", picker.rateScriptRef.transform).AddComponent<Text> ();
		picker.title = Make ("Title", picker.transform).AddComponent<Image> ();
		picker.titleImgs = new [] { Asset<Sprite> ("World1Title"), Asset<Sprite> ("World2Title") };
		picker.Loading = Make ("Loading", canvas);
		picker.HorizontalBar = Make ("Scrollbar", picker.transform).AddComponent<Scrollbar> ();
		picker.objectsType1 = new [] { Make ("Back", picker.transform), Make ("Worlds", picker.transform), Make ("UnlockAllOffer", picker.transform) };
		picker.LevelsParent = Make ("LevelsParent", picker.transform);
		picker.LevelsParent.AddComponent<LevelButtonsCreator_BM> ().tilePrefab = tile;
		// The index is the page number that startwithPage picks; pages 1 to 4 start hidden.
		menus.pages = new [] { picker.menuScriptRef.gameObject, picker.worldSelectionRef.gameObject, picker.upgradeScriptRef.gameObject, picker.rateScriptRef.gameObject, picker.gameObject };
		for (int i = 1; i < 5; i++)
			menus.pages [i].SetActive (false);
		picker.Loading.SetActive (false);
	}
	static void GameMain (Transform assets) {
		LevelsManager manager = Make ("LevelsManager").AddComponent<LevelsManager> ();
		manager.levels = new GameObject [15];
		for (int i = 0; i < 15; i++) {
			manager.levels [i] = Make ("Level" + (i + 1), assets);
			// Each finish sits at x = 500 + 100 i: levels[3], Level4, at 800, which is 820 from
			// the bike's start at x = -20.
			Make ("Finish", manager.levels [i].transform).AddComponent<LevelFinishTrigger> ().transform.localPosition = new Vector3 (500 + 100 * i, 0, 0);
		}
		manager.Themes = new [] { Make ("Theme1", assets), Make ("Theme2", assets) };
		manager.WorldSky = new [] { Asset<Material> ("WorldSky") };
		// Distinct sky names let tests see which one ends up in RenderSettings.skybox.
		RenderSettings.skybox = Asset<Material> ("SceneSky");
		Make ("BikeUpgrade").AddComponent<BikeUpgrade> ().StartPosition = new Vector3 (-20, 0, 0);
		GameObject fail = Make ("LevelFail");
		Levelfail screen = fail.AddComponent<Levelfail> ();
		screen.levelFail_BMRef = fail.AddComponent<LevelFail_BikeMaster> ();
		fail.AddComponent<AudioSource> ().clip = Asset<AudioClip> ("FailSound");
		screen.Home = Button ("Home", fail, 400);
		screen.Replay = Button ("Levelreplay", fail, 960);
		screen.Moregames = Button ("Moregames", fail, 1520);
		screen.Bg = Make ("Bg", fail.transform);
		screen.targetCamera = Make ("FailCamera", fail.transform).AddComponent<Camera> ();
		screen.pauseBtn = Make ("PauseButton");
		// Hidden so the fail screen's scripts wake only on an enable command.
		fail.SetActive (false);
	}
	// A fail-screen button: a 200x100 collider centred at (x, 540).
	static GameObject Button (string name, GameObject parent, float x) {
		GameObject button = Make (name, parent.transform);
		button.AddComponent<Collider> ();
		button.transform.localPosition = new Vector3 (x, 540, 0);
		// The stub Physics hits within half the scale of the centre, so Home at 400 takes taps at
		// x 300 to 500, y 490 to 590; the tests tap these centres.
		button.transform.localScale = new Vector3 (200, 100, 1);
		return button;
	}
	static void LevelEditor () {
		GameObject complete = Make ("Levelcompleteobj");
		GuiButton ("Fb", complete, 0.05f);
		GuiButton ("LevelscoreGui", complete, 0.3f);
		GuiButton ("Next", complete, 0.5f);
		GuiButton ("Levelreplay", complete, 0.25f);
		complete.AddComponent<Levelcomplete> ();
		GuiButton ("Yes", Make ("Confirmpopup"), 0.4f);
		GuiButton ("Ok", Make ("conformationPage"), 0.4f);
		foreach (string name in new [] { "publishsuccses", "spublish", "Levelcompletesetup" })
			Make (name);
		foreach (string name in new [] { "lvlcode", "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore", "Cash" })
			Make (name).AddComponent<GUIText> ().text = "0";
		GameObject camera = Make ("Camera");
		camera.AddComponent<Camera> ().enabled = false;
		MainView view = camera.AddComponent<MainView> ();
		view.buildControls = Make ("BuildControls");
		view.buildControls.SetActive (false);
		GameObject completeCamera = Make ("Completecamera");
		completeCamera.AddComponent<Camera> ();
		completeCamera.AddComponent<Loopmove> ();
		GameObject player = Make ("Playarecontrols");
		GuiButton ("Throttle", player, 0.8f).enabled = false;
		GuiButton ("Brake", player, 0.05f).enabled = false;
		GameObject sound = Make ("Editorsound");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<Leveleditorsound> ().Sounds = new [] { Asset<AudioClip> ("Sound0"), Asset<AudioClip> ("Sound1"), Asset<AudioClip> ("Sound2") };
	}
	// A GUI button at viewport (x, 0.1), 200x100 pixels for a 1280x720 screen.
	static GUITexture GuiButton (string name, GameObject parent, float x) {
		GUITexture texture = Make (name, parent.transform).AddComponent<GUITexture> ();
		// HitTest spans the viewport point times the 1920x1080 screen, plus the inset: Next at 0.5
		// covers x 960 to 1160, y 108 to 208.
		texture.transform.localPosition = new Vector3 (x, 0.1f, 0);
		texture.pixelInset = new Rect (0, 0, 200, 100);
		return texture;
	}
}
