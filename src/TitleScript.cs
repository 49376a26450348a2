/*
 * Runs the title menu: seven entries, 0 to 6, chosen with the vertical axis and confirmed with
 * Fire1, with the selected index kept in GameData.TitleIndex. Start loads options, textures and
 * sounds, reads the three save slots only to decide whether the first entry is Continue or Start,
 * and starts a status request when GameData.OnlineMode is set. Update also handles a typed key
 * sequence and the invert shortcuts, and OnGUI draws the menu, the version string and an online
 * notice.
 */
using UnityEngine;

public class TitleScript : MonoBehaviour
{
	public GUISkin skin;
	
	private Texture2D title_Button_Continue;
	
	private Texture2D title_Button_Continue2;
	private Texture2D title_Button_Start;
	
	private Texture2D title_Button_Start2;
	
	private Texture2D title_Button_Record;
	private Texture2D title_Button_Record2;
	private Texture2D title_Button_TrackRecord;
	
	private Texture2D title_Button_TrackRecord2;
	private Texture2D title_Button_Option;
	
	private Texture2D title_Button_Option2;
	private Texture2D title_Button_Quit;
	
	private Texture2D title_Button_Quit2;
	private Texture2D title_Button_Control;
	
	private Texture2D title_background;
	private Texture2D title_Button_NameEntry;
	private Texture2D title_Button_NameEntry2;
	private AudioClip seClip;
	
	private AudioClip seClipSelect;
	
	/// <summary>
	/// Previous frame's inverted axis value; a move needs the value to change, so holding a
	/// direction steps once.
	/// </summary>
	private float oldInput;
	
	private string getStatusUrl = string.Empty;
	/// <summary>
	/// Per-slot save values filled in Start; only saveDataFlg is derived from them.
	/// </summary>
	private int[] stageNo = new int[3];
	private int[] difficult = new int[3];
	private bool[] selectData = new bool[3];
	/// <summary>
	/// True when any save slot has data; it swaps the first two entries in both Update and OnGUI.
	/// </summary>
	private bool saveDataFlg;
	
	private int[] allStageDeadNum = new int[3];
	private float[] gamePlayTimeTotal = new float[3];
	
	/// <summary>
	/// keyStr holds this frame's typed text and keyStr2 accumulates it for the key-sequence check.
	/// </summary>
	private string keyStr = string.Empty;
	private string keyStr2 = string.Empty;
	
	// Use this for initialization
	void Start () {
		
		SaveLoadScript.OptionLoad();
		
		getStatusUrl = GameData.GetStatusUrl;
		
		string fileName;
		fileName = "FG_titleback_menu01b";
		fileName = "graphics/" + fileName;
		title_Button_Continue = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu01";
		fileName = "graphics/" + fileName;
		title_Button_Continue2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu02b";
		fileName = "graphics/" + fileName;
		title_Button_Start = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu02";
		fileName = "graphics/" + fileName;
		title_Button_Start2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu03b";
		fileName = "graphics/" + fileName;
		title_Button_Record = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu03";
		fileName = "graphics/" + fileName;
		title_Button_Record2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_menu04b";
		fileName = "graphics/" + fileName;
		title_Button_TrackRecord = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu04";
		fileName = "graphics/" + fileName;
		title_Button_TrackRecord2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_menu05b";
		fileName = "graphics/" + fileName;
		title_Button_Option = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu05";
		fileName = "graphics/" + fileName;
		title_Button_Option2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_menu07b";
		fileName = "graphics/" + fileName;
		title_Button_Quit = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_titleback_menu07";
		fileName = "graphics/" + fileName;
		title_Button_Quit2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "title_Button_Control";
		fileName = "graphics/" + fileName;
		title_Button_Control = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_menu06b";
		fileName = "graphics/" + fileName;
		title_Button_NameEntry = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_menu06";
		fileName = "graphics/" + fileName;
		title_Button_NameEntry2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_titleback_main";
		fileName = "Background/" + fileName;
		title_background = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		string soundName = "SE/A1_19293";
		seClip = Resources.Load(soundName, typeof(AudioClip)) as AudioClip;	
		
		soundName = "SE/ta_ta_tyupi01";
		seClipSelect = Resources.Load(soundName, typeof(AudioClip)) as AudioClip;
		
		// SaveLoadScript numbers the slots 1 to 3; they are stored here at index 0 to 2.
		selectData[0] = SaveLoadScript.StageData(1, ref stageNo[0], ref difficult[0], ref allStageDeadNum[0], ref gamePlayTimeTotal[0]);
		
		selectData[1] = SaveLoadScript.StageData(2, ref stageNo[1], ref difficult[1], ref allStageDeadNum[1], ref gamePlayTimeTotal[1]);
		
		selectData[2] = SaveLoadScript.StageData(3, ref stageNo[2], ref difficult[2], ref allStageDeadNum[2], ref gamePlayTimeTotal[2]);
	
		if(selectData[0] || selectData[1] || selectData[2]){
			saveDataFlg = true;
		}
		
		// Runs GameData.GetStatus as a coroutine on this component, using the URL read from
		// GameData above.
		if(GameData.OnlineMode){
			print("onlineMode");
			StartCoroutine(GameData.GetStatus(getStatusUrl));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Typed characters accumulate across frames, and once they contain rpgk1 anywhere the
		// Title2 scene loads. The buffer is emptied past 100 characters, which also drops any
		// partial sequence.
		keyStr = Input.inputString;
		if(keyStr != string.Empty){
			keyStr2 += keyStr;
			if(keyStr2.IndexOf("rpgk1") >= 0){
				Application.LoadLevel("Title2");
			}
			if(keyStr2.Length > 100)	keyStr2 = string.Empty;
		}
		
		
		// v and h flip the sign of GameData's vertical or horizontal multiplier and save the
		// options at once; a flipped vertical multiplier swaps which direction moves down this
		// menu.
		if(Input.GetKeyDown("v")){
			
			print(GameData.SeVolume);
			
			GameData.VerticalInvert *= -1;
			SaveLoadScript.OptionSave();
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			
		}
		if(Input.GetKeyDown("h")){
			
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			GameData.HorizontalInvert *= -1;
			SaveLoadScript.OptionSave();
		}
		
		// Down (-1 after inversion) steps the index toward 6 and up (+1) toward 0. Both checks
		// compare with last frame, so a held axis moves once and releasing it back to 0 changes
		// nothing.
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert){
	
			if(Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1 && GameData.TitleIndex < 6){
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				GameData.TitleIndex ++;
			}
		}
		
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert){
			
			if(Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1 && GameData.TitleIndex > 0){
				
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				GameData.TitleIndex --;
			}
		}
		
		// Stored after both checks so each one compares against the same previous frame.
		oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;
		
		// Fire1 clears all input for a frame, plays seClip and then acts on the selected entry.
		if(Input.GetButton("Fire1")){
			
			Input.ResetInputAxes();
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			
			
			// Without saves the screen shows Start in the first row, so the index is remapped:
			// selecting entry 0 runs case 1 and a new game, and entry 1 runs case 0.
			int no = GameData.TitleIndex;
			if(!saveDataFlg){
				if(no == 0)	no = 1;
				else if(no == 1)	no = 0;
			}
			
			// Clearing this hides the online notice drawn in OnGUI.
			GameData.NewVersionChkFlg = false;
			
			switch(no){
			// Continue: play time starts now from a zero total and the StageLoad scene picks a
			// slot.
			case 0:
				GameData.GamePlayTimeStart = Time.time;
				GameData.GamePlayTimeTotal = 0;
				Application.LoadLevel("StageLoad");
				break;
			case 1:

				
				// AllStageStartInitialize runs before the difficulty scene loads.
				GameData.AllStageStartInitialize();
				Application.LoadLevel("TitleDifficult");
				break;
			case 2:

				Application.LoadLevel("PlayerRecord");
				break;
			case 3:
				Application.LoadLevel("TrackRecord");
				break;
			case 4:
				Application.LoadLevel("TitleOption");
				break;
			case 5:
				Application.LoadLevel("NameEntry");
				break;
			case 6:

				// Player records are saved before quitting; OnApplicationQuit also saves them.
				SaveLoadScript.PlayerRecordSave();
				Application.Quit();
				break;
			case 7:

				break;
			}
		}
		
	}
	/// <summary>
	/// Saves player records when Unity reports that the application is quitting.
	/// </summary>
	void OnApplicationQuit(){
		
		SaveLoadScript.PlayerRecordSave();
	}
	
	void OnGUI(){
		
		GUI.skin = skin;
		
		// Scales a 1024x768 layout to the screen, for example by 1.25 in both axes at 1280x960.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 1024.0f, Screen.height / 768.0f, 1)); 
		
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), title_background);
		
		// Entries are 60 pixels apart from y 270, so entry n sits at 270 + 60n; the texture whose
		// file name ends in b marks the selected one.
		if(GameData.TitleIndex == 0){
			
			// The first two rows swap labels with saveDataFlg, matching the index remap in Update.
			if(saveDataFlg){
				GUI.DrawTexture(new Rect(700, 270, 250, 40), title_Button_Continue);
			}else{
				GUI.DrawTexture(new Rect(700, 270, 250, 40), title_Button_Start);
			}
		}else{
			if(saveDataFlg){
				GUI.DrawTexture(new Rect(700, 270, 250, 40), title_Button_Continue2);
			}else{
				GUI.DrawTexture(new Rect(700, 270, 250, 40), title_Button_Start2);
			}
		}
		
		if(GameData.TitleIndex == 1){
			if(saveDataFlg){
				GUI.DrawTexture(new Rect(700, 330, 250, 40), title_Button_Start);
			}else{
				GUI.DrawTexture(new Rect(700, 330, 250, 40), title_Button_Continue);
			}
		}else{
			if(saveDataFlg){
				GUI.DrawTexture(new Rect(700, 330, 250, 40), title_Button_Start2);
			}else{
				GUI.DrawTexture(new Rect(700, 330, 250, 40), title_Button_Continue2);
			}
		}
		
		if(GameData.TitleIndex == 2){
			GUI.DrawTexture(new Rect(700, 390, 250, 40), title_Button_Record);
		}else{
			GUI.DrawTexture(new Rect(700, 390, 250, 40), title_Button_Record2); 
		}
		
		if(GameData.TitleIndex == 3){
			GUI.DrawTexture(new Rect(700, 450, 250, 40), title_Button_TrackRecord);
		}else{
			GUI.DrawTexture(new Rect(700, 450, 250, 40), title_Button_TrackRecord2);
		}
		
		if(GameData.TitleIndex == 4){
			GUI.DrawTexture(new Rect(700, 510, 250, 40), title_Button_Option);
		}else{
			GUI.DrawTexture(new Rect(700, 510, 250, 40), title_Button_Option2);
		}
		
		
		if(GameData.TitleIndex == 5){
			GUI.DrawTexture(new Rect(700, 570, 250, 40), title_Button_NameEntry);
		}else{
			GUI.DrawTexture(new Rect(700, 570, 250, 40), title_Button_NameEntry2);
		}
		
		if(GameData.TitleIndex == 6){
			GUI.DrawTexture(new Rect(700, 630, 250, 40), title_Button_Quit);
		}else{
			
			GUI.DrawTexture(new Rect(700, 630, 250, 40), title_Button_Quit2);
		}

		// Drawing black one pixel down and right, then white on top, gives the version text a
		// shadow.
		GUI.color = Color.black;
		GUI.Label (new Rect(956, 731, 500, 800), GameData.Version);
		GUI.color = Color.white;
		GUI.Label (new Rect(955, 730, 500, 800), GameData.Version);

		
		// OnlineState values 1 and 2 pick different notices, the second naming
		// GameData.NewVersion; any other value draws an empty label.
		if(GameData.NewVersionChkFlg){
			int onlineState = GameData.OnlineState();
			
			string noticeStr = string.Empty;
			switch(onlineState){
			case 1:
				noticeStr = "オンライン状態：メンテナンス中";
				break;
				
			case 2:
				noticeStr = "バージョンが違います。最新バージョンは、" + GameData.NewVersion + "です。";
				break;
			}
				
			GUI.color = Color.black;
			GUI.Label (new Rect(101, 701, 800, 40), noticeStr);
			GUI.color = Color.white;
			GUI.Label (new Rect(100, 700, 800, 40), noticeStr);
		}
	}
	
}
