/*
 * Runs the level-complete screen for levels built in the editor. Start scales the GUITexture
 * buttons to the screen once per session, works out a time bonus from the remaining time and level
 * distance, adds half the total score to the stored cash and shows it. Clicks are taken only after
 * a 3-second delay, and they either send the player back to edit mode or replay the level in test
 * mode. Both paths switch cameras, move the complete setup away and destroy this component.
 */
using UnityEngine;


public class Levelcomplete : MonoBehaviour {
	bool nowclick = false;
	Font Textfont;
	private static GameObject publishpopup = null;
	float timebonus;
	float cashtoassign;
	static GUIText publishtext;
	GameObject Confirmationpopup,succespopup,Confirmpopup;
	float w, h;
	Texture2D Quit,Publish,NewlevelscoreGui,Editlevel;
	/// <summary>
	/// Static, so the one-time scaling block in Start runs for the first instance only and later
	/// instances reuse the already scaled insets.
	/// </summary>
	static int i = 0;
	static int Publishcount = 0;
	static float Finalminutes=0;
	static float Finalseconds=0;
	float Minutes=0;
	float Seconds=0;
	GameObject publishBtn;
	GameObject pclosingBtn;
	GameObject destination;
	bool savedtoServer = false;
	bool publishit = false;
	bool TermsAccepted=true;
	bool hidebutton = false;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		publishit =false;
		hidebutton = false;
		TermsAccepted =true;
		Publishcount=0;
		publishpopup = GameObject.Find ("publishsuccses");
		
		Textfont = Resources.Load ("calibrib") as Font;
		Confirmationpopup = GameObject.Find ("conformationPage");
		succespopup = GameObject.Find ("spublish");
		Confirmpopup = GameObject.Find ("Confirmpopup");
		// Every child must carry a GUITexture, or GetComponent returns null and the enable throws.
		foreach (Transform CoinsTransform in transform) {
			CoinsTransform.GetComponent<GUITexture>().enabled=true;
		}
		
		if(i == 0)
		{
			i++;			
			foreach (Transform trans in transform) {
				
				// Each texture's inset is measured against a 1280x720 reference by Guitexscale,
				// which then supplies the divisors for the new on-screen size.
				Guitexscale.buttoncalculations(trans.GetComponent<GUITexture>().pixelInset.width,trans.GetComponent<GUITexture>().pixelInset.height,1280,720);
				trans.GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width/ Guitexscale.ydashval ,Screen.width/ Guitexscale.zval);
			}
			foreach (Transform trans in Confirmpopup.transform) {
				
				Guitexscale.buttoncalculations(trans.GetComponent<GUITexture>().pixelInset.width,trans.GetComponent<GUITexture>().pixelInset.height,1280,720);
				trans.GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width/ Guitexscale.ydashval ,Screen.width/ Guitexscale.zval);
				// Confirmpopup's buttons are resized but left hidden; the other popup keeps its
				// enabled state.
				trans.GetComponent<GUITexture>().enabled = false;
				
			}
			foreach (Transform trans in Confirmationpopup.transform) {
				Guitexscale.buttoncalculations(trans.GetComponent<GUITexture>().pixelInset.width,trans.GetComponent<GUITexture>().pixelInset.height,1280,720);
				trans.GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width/ Guitexscale.ydashval ,Screen.width/ Guitexscale.zval);
				
				
			}
			// The first time through, the stored best time is simply the current remaining time
			// split into minutes and seconds.
			Minutes = Mathf.Abs(Leveltarget.roundedRestSeconds/60);
			Seconds = Mathf.Abs(Leveltarget.roundedRestSeconds%60);
			Finalminutes = Minutes;
			Finalseconds = Seconds;
		}		
		publishtext = GameObject.Find ("lvlcode").GetComponent<GUIText> ();
		publishtext.fontSize = Screen.width / 45;
		
		Quit = Resources.Load("Publish/Quit") as Texture2D;			
		Publish = Resources.Load("Publish/Publish") as Texture2D;			
		NewlevelscoreGui = Resources.Load("Publish/NewlevelscoreGui") as Texture2D;			
		Editlevel = Resources.Load("Publish/Editlevel") as Texture2D;			
		
		GameObject.Find ("Fb").GetComponent<GUITexture> ().texture = Publish;						
		GameObject.Find ("LevelscoreGui").GetComponent<GUITexture> ().texture = NewlevelscoreGui;			
		GameObject.Find ("Next").GetComponent<GUITexture> ().texture = Editlevel;			
		w = Screen.width;
		h = Screen.height;
		Time.timeScale=1;
		nowclick = false;	
		GameObject.Find ("Scorelevel").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;	
		GameObject.Find ("Timebonus").GetComponent<GUIText> ().fontSize = Screen.width / 35;	
		GameObject.Find ("Flipsscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;	
		GameObject.Find ("Cash").GetComponent<GUIText>().fontSize = Screen.width / 35;
						
		// Keeps the smaller of the stored and current minutes, and the seconds below do the same
		// on their own.
		if(Finalminutes < Mathf.Abs(Leveltarget.roundedRestSeconds/60))
		{
		Finalminutes = Finalminutes;
		}
		else
		{
		Finalminutes = Mathf.Abs(Leveltarget.roundedRestSeconds/60);
		}
				if(Finalseconds < Mathf.Abs(Leveltarget.roundedRestSeconds%60))
		{
		Finalseconds = Finalseconds;
		}
		else
		{
		Finalseconds = Mathf.Abs(Leveltarget.roundedRestSeconds%60);
		}
		// Menu.lvldistance picks the time limit: a limit of 1 minute 40, 2 minutes 50 or 4 minutes
		// 54 left gives 3000, otherwise 1000. Other values set nothing, so the total below parses
		// whatever Timebonus text is already in the scene.
		switch(Menu.lvldistance)
		{
		case 1:
		{
			if(Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds/60)) < 1 && Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds%60)) < 40){GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";timebonus=3000;}else{GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";timebonus=1000;}
		break;
		}
		case 2:
		{
					if(Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds/60)) < 2 && Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds%60)) < 50){GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";timebonus=3000;}else{GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";timebonus=1000;}
		break;
		}
		case 3:
		{
					if(Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds/60)) < 4 && Mathf.Round(Mathf.Abs(Leveltarget.roundedRestSeconds%60)) < 54){GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";timebonus=3000;}else{GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";timebonus=1000;}
		break;
		}
		}
				
		// The total is read back from the Timebonus text, not from timebonus. With a score of 20
		// and a 3000 bonus the total is 1000 + 200 + 3000 = 4200.
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().text =(1000 + ((Motorcycle_Controller.score)*10) + int.Parse(GameObject.Find ("Timebonus").GetComponent<GUIText> ().text)).ToString ();
		// Half the total is added with integer division, so 4200 adds 2100 to the stored cash; the
		// float is turned back into an int through its string form.
		cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) +(int.Parse(GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().text)/2);
		PlayerPrefs.SetInt (gameEnum.Earnedcash,int.Parse(cashtoassign.ToString ()));
		GameObject.Find ("Cash").GetComponent<GUIText> ().text = (PlayerPrefs.GetInt (gameEnum.Earnedcash)).ToString ();
		
		print ("scr"+ Screen.height/5);
		
		triggercheck.savepos = Vector3.zero;
		Leveltarget.isreset = true;
		// Clicks stay off for 3 seconds so a tap left over from play can't press a button.
		Invoke ("adddelay", 3);
	}
	
	void adddelay()
	{
		nowclick = true;
	}
	
	void Update()
	{
		
		clickcontrol(Input.mousePosition);
	}
	void clickcontrol(Vector2 pos)
	{
		if (nowclick && Input.GetMouseButtonDown (0)) {
			// The "Next" object carries the Editlevel texture set in Start, so a hit there goes
			// back to editing.
			if (GameObject.Find ("Next").GetComponent<GUITexture> ().HitTest (pos))
				Leveleditretry ();
			else if (GameObject.Find ("Levelreplay").GetComponent<GUITexture> ().HitTest (pos))
				Leveleditreplay ();
		}
	}
	
	
	void OnGUI()
	
	{
		GUIStyle fontstyle = new GUIStyle ();
		fontstyle.padding = new RectOffset (0, 0, 0, 0);
		fontstyle.font = Textfont;
		fontstyle.fontSize = Screen.width / 35;
		fontstyle.normal.textColor = Color.white;
		
		GUIStyle fontstyle2 = new GUIStyle ();
		fontstyle2.fontSize = Screen.width / 35;
		fontstyle2.normal.textColor = Color.blue;	
		fontstyle2.fontStyle = FontStyle.Bold;
		
		
	}
	
	/// <summary>
	/// Leaves test mode and hands control back to the editor camera with an RTCameraController
	/// added. The complete setup moves to x -1000 and this component is destroyed. Unity destroys
	/// it at the end of the frame, so the remaining lines still run and hide this screen's own
	/// buttons.
	/// </summary>
	void Leveleditretry()//Retry level if level edit mode on
	{
		BodyTriggerCs.EditorlevelComplete = false;
        MainView.nowinTestMode = false;	
		GameObject.Find ("Camera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("Camera").AddComponent<RTCameraController> ();
		GameObject.Find ("Completecamera").GetComponent<Camera> ().enabled = false;
		 GameObject.Find("Levelcompletesetup").transform.position = new Vector3(-1000,0,0);
		GameObject.Find ("Levelcompleteobj").transform.position = new Vector3(-1.5f,0,0);
		GameObject.Find ("Completecamera").GetComponent<Loopmove> ().enabled = false;
		
		
		
		  Destroy (GameObject.Find ("Levelcompleteobj").GetComponent<Levelcomplete> ());
		// EditMode is called only on this path; replay keeps test mode and skips it.
		GameObject.Find ("Camera").GetComponent<MainView> ().EditMode ();//show controls and build controls
		
		foreach (Transform CoinsTransform in GameObject.Find ("Playarecontrols").transform) {
			
			CoinsTransform.GetComponent<GUITexture>().enabled=true;
		}
		foreach (Transform CoinsTransform in transform) {
			CoinsTransform.GetComponent<GUITexture>().enabled=false;
		}
		
		
	}
	
	/// <summary>
	/// Same camera and setup changes as the retry path, but test mode stays on and this screen's
	/// child buttons are not hidden.
	/// </summary>
	void Leveleditreplay()//Retry level without destroying props
	{
		BodyTriggerCs.EditorlevelComplete = false;
        MainView.nowinTestMode = true;

      
		GameObject.Find ("Camera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("Camera").AddComponent<RTCameraController> ();
		GameObject.Find ("Completecamera").GetComponent<Camera> ().enabled = false;
		GameObject.Find("Levelcompletesetup").transform.position = new Vector3(-1000,0,0);
		GameObject.Find ("Levelcompleteobj").transform.position = new Vector3(-1.5f,0,0);
		GameObject.Find ("Completecamera").GetComponent<Loopmove> ().enabled = false;
		
		
		Destroy (GameObject.Find ("Levelcompleteobj").GetComponent<Levelcomplete> ());
		
		foreach (Transform CoinsTransform in GameObject.Find ("Playarecontrols").transform) {
			
			CoinsTransform.GetComponent<GUITexture>().enabled=true;
		}
	}
	
	
	
}
