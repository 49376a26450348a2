/*
 * Shows three save slots and a Quit entry and lets the player pick one with the vertical axis and
 * Fire1. Start reads the slots into parallel arrays indexed 0 to 2, Update moves selectIndex over
 * the slots that hold data, and OnGUI draws the entries and each slot's details from the same
 * arrays. Choosing a slot calls StageLoad, which the StageLoadButton classes also reach through
 * the selectData properties.
 */
using UnityEngine;

public class StageLoadScript : MonoBehaviour
{
	public GUISkin skin;
	private Texture2D titleDataLoad_Button_Quit;
	private Texture2D titleDataLoad_Button_Quit2;
	private Texture2D titleDataLoad_Button_Load;
	
	private Texture2D titleDataLoad_Button_Load2;
	private Texture2D title_background;
	private Texture2D blackFullScreen;
	private AudioClip seClip;
	private AudioClip seClipSelect;
	
	/// <summary>
	/// Previous frame's inverted axis value, so a held direction steps only once.
	/// </summary>
	private float oldInput;
	
	/// <summary>
	/// Index i holds save slot i + 1; selectData[i] is false when that slot has no data.
	/// </summary>
	private int[] stageNo = new int[3];
	private int[] difficult = new int[3];
	private bool[] selectData = new bool[3];
	private int[] allStageDeadNum = new int[3];
	private float[] gamePlayTimeTotal = new float[3];
	/// <summary>
	/// -1 is the Quit entry and 0 to 2 are slots; Update only ever lands it on slots with data.
	/// </summary>
	private int selectIndex = -1;
	
	
	// Use this for initialization
	void Start () {
		
		SaveLoadScript.OptionLoad();
		
		DataRead();
		
		// The texture whose file name ends in b is drawn for the selected entry, the other for the
		// rest.
		string fileName;
		fileName = "FG_menubotton_01b";
		fileName = "Graphics/" + fileName;
		titleDataLoad_Button_Quit = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_menubotton_01";
		fileName = "Graphics/" + fileName;
		titleDataLoad_Button_Quit2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "FG_menubotton_08b";
		fileName = "Graphics/" + fileName;
		titleDataLoad_Button_Load = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;	
		
		fileName = "FG_menubotton_08";
		fileName = "Graphics/" + fileName;
		titleDataLoad_Button_Load2 = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "bkKoumakan";	fileName = "Background/" + fileName;
		title_background = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;
		
		fileName = "blackFullScreen";	fileName = "Background/" + fileName;
		blackFullScreen = Resources.Load(fileName, typeof(Texture2D)) as Texture2D;

		string soundName = "SE/A1_19293";
		seClip = Resources.Load(soundName, typeof(AudioClip)) as AudioClip;
		
		soundName = "SE/ta_ta_tyupi01";
		seClipSelect = Resources.Load(soundName, typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Down (-1 after inversion) moves to the next slot below that holds data, and setting i to
		// 3 stops at the first match. With data in slots 0 and 2, from 0 it skips 1 and lands on
		// 2; with no data below, nothing changes and no sound plays.
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert){
	
			if(Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1 && selectIndex < 3){
				
				for(int i = selectIndex + 1; i < 3; i++){
					if(selectData[i]){
						AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
						selectIndex = i;
						i = 3;
						continue;
					}
				}
			}
		}
		
		// Up (+1) moves to the nearest slot above that holds data, or else reaches -1 and selects
		// Quit; setting i to -1 on a match makes the next decrement end the loop before that
		// branch runs. From slot 0 it goes straight to Quit.
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert){
			
			if(Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1 && selectIndex > -1){
				
				for(int i = selectIndex - 1; i > -2; i--){
					
					if(i != -1){
						if(selectData[i]){
							AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
							selectIndex = i;
							i = -1;
							print("llll");
							continue;
						}
					}
					else{
						AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
						selectIndex = -1;
					}
				}
			}
		}
		
		oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;
		
		if(Input.GetButton("Fire1")){
			
			Input.ResetInputAxes();
				
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			
			// Slots are checked again here, so confirming an empty slot only plays the sound.
			switch(selectIndex){
			case -1:
				Application.LoadLevel("Title");
				break;
			case 0:
				if(selectData0){
					StageLoad(0);
				}
				break;
			case 1:
				if(selectData1){
					StageLoad(1);
				}
				break;
			case 2:
				if(selectData2){
					StageLoad(2);
				}
				break;
			}
		}
	}
	
	void OnGUI(){
		
		GUI.skin = skin;
		// Scales a fixed 1024x768 layout to the screen; at 1280x960 every coordinate is multiplied
		// by 1.25.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 1024.0f, Screen.height / 768.0f, 1)); 
		
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), title_background);
		
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), blackFullScreen);
		
		
		if(selectIndex == -1){
			GUI.DrawTexture(new Rect(100, 90, 180, 40), titleDataLoad_Button_Quit);
		}else{
			GUI.DrawTexture(new Rect(100, 90, 180, 40), titleDataLoad_Button_Quit2);
		}		
		
		// Slot buttons sit 200 pixels apart at y 140, 340 and 540, matching the i * 200 offset of
		// the labels below.
		if(selectData[0]){
			if(selectIndex == 0){
				GUI.DrawTexture(new Rect(100, 140, 250, 40), titleDataLoad_Button_Load);
			}else{
				GUI.DrawTexture(new Rect(100, 140, 250, 40), titleDataLoad_Button_Load2);
			}
		}	
		if(selectData[1]){
			if(selectIndex == 1){
				GUI.DrawTexture(new Rect(100, 340, 250, 40), titleDataLoad_Button_Load);
			}else{
				GUI.DrawTexture(new Rect(100, 340, 250, 40), titleDataLoad_Button_Load2);
			}
		}	
		
		if(selectData[2]){
			if(selectIndex == 2){
				GUI.DrawTexture(new Rect(100, 540, 250, 40), titleDataLoad_Button_Load);
			}else{
				GUI.DrawTexture(new Rect(100, 540, 250, 40), titleDataLoad_Button_Load2);
			}
		}	
			
		for(int i = 0; i < 3; i++){
			if(selectData[i]){
				
				
				// With k at 1 the text is drawn black one pixel down and right, then with k at 0
				// white on top, giving a shadow; slot 1's three lines land at y 380, 420 and 460.
				for(int k = 1; k >= 0; k--){
					
					if(k == 0){
						GUI.color = Color.white;
					}else{
						GUI.color = Color.black;
					}
					
					GUI.Label (new Rect (100 + k, 180 + k + i * 200, 800, 100), "難易度 " + GameData.DifficultName(difficult[i]));
					
					GUI.Label (new Rect (100 + k, 220 + k + i * 200, 800, 100), "ステージ " + stageNo[i].ToString("00") + "までクリア");
					
					// Rounds to whole seconds through the string form: 125.6 gives "126", then
					// 126.
					int playSeconds = int.Parse(gamePlayTimeTotal[i].ToString("0"));
					
					int hour = 0;
					int minute = 0;
					int second = 0;
					string minStr = GameData.GetHHMMSS(0, playSeconds, ref hour, ref minute, ref second);

					// Right-aligned in five characters, so 12 becomes three spaces followed by 12.
					string allStageDeadNumStr = string.Format("{0,5}", allStageDeadNum[i]);					
					
					GUI.Label (new Rect (100 + k, 260 + k + i * 200, 800, 100), allStageDeadNumStr + "回休み 規定クリア値まで" + minStr);
				}
			}
		}	
	}
	
	/// <summary>
	/// SaveLoadScript numbers the slots 1 to 3; each call fills array index slot - 1 through ref
	/// and returns whether that slot has data.
	/// </summary>
	private void DataRead(){

		selectData[0] = SaveLoadScript.StageData(1, ref stageNo[0], ref difficult[0], ref allStageDeadNum[0], ref gamePlayTimeTotal[0]);
		
		selectData[1] = SaveLoadScript.StageData(2, ref stageNo[1], ref difficult[1], ref allStageDeadNum[1], ref gamePlayTimeTotal[1]);
		
		selectData[2] = SaveLoadScript.StageData(3, ref stageNo[2], ref difficult[2], ref allStageDeadNum[2], ref gamePlayTimeTotal[2]);
		
	}
	/// <summary>
	/// Copies slot i into GameData, restarts play-time tracking at the current time and loads
	/// StageInitialize. StageNo becomes the stored number plus one, so a slot holding 4 starts
	/// stage 5.
	/// </summary>
	public void StageLoad(int i){
		
		print("gamePlayTimeTotal " + gamePlayTimeTotal[i]);
		
		GameData.GamePlayTimeTotal = gamePlayTimeTotal[i];
		GameData.GamePlayTimeStart = Time.time;
		
		GameData.Difficult = difficult[i];
		GameData.StageNo = stageNo[i];
		GameData.StageNo++;
		Application.LoadLevel("StageInitialize");
		
	}
	/// <summary>
	/// Let the StageLoadButton classes check a slot before they call StageLoad.
	/// </summary>
	public bool selectData0 {
		get {
			return this.selectData[0];
		}
		set {
			selectData[0] = value;
			
		}
	}
	
	public bool selectData1 {
		get {
			return this.selectData[1];
		}
		set {
			selectData[1] = value;
			
		}
	}
	
	public bool selectData2 {
		get {
			return this.selectData[2];
		}
		set {
			selectData[2] = value;
			
		}
	}
}
