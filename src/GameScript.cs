/*
 * Runs one stage's HUD and flow. Start loads saved data, textures and audio, reads the stage
 * number from the scene name and loads the time-attack records. Each frame, Update advances a
 * queue of timed messages, handles the FPS toggle, the menu button and the game-over restart, and
 * moves the sub camera viewport to follow the head message's up flag, while OnGUI draws everything
 * in a fixed 1024x768 space. Other scripts drive the Frandre sequence through WarningCheck and
 * FrandreEnd, game over through LostFlg, and stage clear through Record, which fills the results
 * panel that OnGUI draws once scoreFlg is set.
 */
using UnityEngine;
using System.Collections;

public class GameScript : MonoBehaviour {
	
	/// <summary>
	/// Seconds over which frames are counted before Update recomputes the FPS figure.
	/// </summary>
	private const float INTERVAL = 0.5f;
	
	// ステージ番号表示フラグ
	private bool stageNoDisp = false;
	
	/// <summary>
	/// Length in seconds of the countdown OnGUI shows once warnings are used up; it is added to
	/// FrandreTimeStart, which other code sets, to get the deadline.
	/// </summary>
	public float frandrTime = 40f;
	
	public GUISkin guiSkin;
	public GUISkin guiSkin20;
	public GUISkin guiSkinMessage;
	private bool lostFlg = false;
	private GameObject playerObject;
	private PlayerScript playerScript;
	private Texture2D faceTex;
	// ビュー表示窓
	private Texture2D viewWindow;
	// 体力表示窓
	private Texture2D lifeWindow;
	// 体力アイコン
	private Texture2D lifeIcon;
	// フランドール警告用ウィンドウ
	private Texture2D frandreWarningWindow;
	// 所持アイテム表示窓テクスチャ
	private Texture2D itemWindow;
	
	/// <summary>
	/// Queue of Message values. Only index 0 is shown, and Update removes it after it has been the
	/// head for 3 seconds.
	/// </summary>
	public System.Collections.ArrayList messageArray = new System.Collections.ArrayList();
	/// <summary>
	/// Text, an optional face texture, and whether the box sits near the top (up true) or at the
	/// bottom.
	/// </summary>
	public struct Message{
		public string text;
		public Texture2D faceTex;
		public bool up;
	}
	/// <summary>
	/// Scratch value filled by MessageSet. Message is a struct, so Add stores a boxed copy, and
	/// later writes here do not change queued entries.
	/// </summary>
	public Message message;
	public GameObject frandre;
	/// <summary>
	/// Spawn points for Frandre. Time2 uses index 0 only, or indices 0 to 3 when four_of_a_Kind is
	/// set, and skips null slots.
	/// </summary>
	public GameObject[] appearance = new GameObject[4];
	/// <summary>
	/// Start sets this to false for difficulty 0 and true for 2; any other difficulty keeps the
	/// inspector value.
	/// </summary>
	public bool four_of_a_Kind;
	/// <summary>
	/// Incremented whenever the head message is removed; when it differs from messageNoBk, Update
	/// records the start time of the new head.
	/// </summary>
	private int messageNo = 1;
	private int messageNoBk = -1;
	private float frandreTimeStart = 0f;
	private Texture2D fg_break;
	private bool frandreCheckFlg;
	private Texture2D hakoGazou;
	private Texture2D sanGazou;
	private GameObject gameSystem = null;
	private int medalKind;
	/// <summary>
	/// Set to 4 or 1 when warnings run out; other code changes it through FranNum, and FrandreEnd
	/// counts an extra clear only when it is zero or less.
	/// </summary>
	private int franNum;
	private TrackRecordDspScript trackRecordDspScript;
	private bool configFlg = false;
	private float timePrev;
	private AudioClip seSan;
	private AudioClip seOwen;
	private AudioClip seClipLost;
	private bool franEnable;
	private float clearTimeStart;
	private bool scoreFlg;
	private float clearTime;
	private float oldTime;
	private int frame;
	private float frameRate;
	private bool oldButton;
	private Texture2D platinumMedalTex;
	private Texture2D goldMedalTex;
	private Texture2D silverMedalTex;
	private Texture2D bronzeMedalTex;
	private Texture2D texScreen;
	private bool warningStop;
	private Transform subCamera;
	/// <summary>
	/// True while the sub camera sits in its lower position; it keeps camera.rect from being
	/// reassigned every frame.
	/// </summary>
	private bool subCameraPositiobFlg;
	/// <summary>
	/// Time-attack records in seconds for the current difficulty and stage; the results panel reads
	/// indices 0 to 2.
	/// </summary>
	private System.Collections.ArrayList score = new System.Collections.ArrayList();
	/// <summary>
	/// Rank index 0 to 2 of this clear within score, or -1 when it is not a new record; that row is
	/// drawn in green.
	/// </summary>
	private int scoreNewNo = -1;
	private string guiText = string.Empty;
	
	/// <summary>
	/// Needs objects tagged Player and GameSystem and a "Sub Camera" child under the player,
	/// otherwise the lookups below throw.
	/// </summary>
	void Start (){
		// 保存データをロード
		SaveLoadScript.TrackRecordLoad();
		SaveLoadScript.OptionLoad();
		
		playerObject = GameObject.FindGameObjectWithTag("Player");
		playerScript = playerObject.GetComponent<PlayerScript>();
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		trackRecordDspScript = gameSystem.GetComponent<TrackRecordDspScript>();
		string useTexName = "Graphics/" + "HakoGazou";
		hakoGazou = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		useTexName = "Graphics/" + "San";
		sanGazou = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		
		// 顔テクスチャ設定
		useTexName = "graphics/faceFrandre";
		faceTex= Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
	
		// フランドール警告用ウィンドウ
		useTexName = "graphics/FG_Frandre";
		frandreWarningWindow = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;

		// 所持アイテム表示窓テクスチャ
		useTexName = "Graphics/FG_ItemWindow";
		itemWindow = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		
		// ビュー表示窓
		useTexName = "Graphics/" + "FG_ViewWindow";
		viewWindow = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		
		// 体力表示窓
		useTexName = "Graphics/" + "FG_LifeWindow";
		lifeWindow = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		
		// 体力アイコン
		useTexName = "Graphics/" + "FG_LifeIcon";
		lifeIcon = Resources.Load(useTexName, typeof(Texture2D)) as Texture2D;
		
		// ブレイクのテクスチャー設定
		string name = "FG_break";
		name = "Graphics/" + name;
		fg_break = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		// ループ再生できるように
		audio.loop = true;
		// BGMのロード
		string seName = "BGM/sndSan";
		seSan = Resources.Load(seName, typeof(AudioClip)) as AudioClip;
		
		// BGMのロード
		seName = "BGM/owen";
		seOwen = Resources.Load(seName, typeof(AudioClip)) as AudioClip;
		// SEだけど、ゲームオーバー時使用クリップ
		seName = "SE/pichu1";
		seClipLost = Resources.Load(seName, typeof(AudioClip)) as AudioClip;
		audio.volume = GameData.BgmVolume;
		// BGM再生
		audio.clip = seSan;
		audio.Play();
	
		// ステージ番号表示
		stageNoDisp = true;
		// Started by name so that it can later be stopped by name; it clears the stage banner
		// after 4 seconds.
		StartCoroutine("stageNoDispCo", 4.0f);
		
		// ステージ番号の設定
		string levelName = Application.loadedLevelName.Substring(5, 2);
		int stageNo = int.Parse(levelName);
		GameData.StageNo = stageNo;
		
		// フランドール出現有効チェック
		franEnable = true;
		// Frandre warnings and the countdown appear only from stage 15 on.
		if(stageNo <= 14) {
			franEnable = false;
		}
		// 警告時間初期化
		frandreTimeStart = 0f;
		
		score.Clear();
		// score becomes the loaded list, and OnGUI later indexes three entries of it.
		score = SaveLoadScript.GetTimeAttackRecords(GameData.Difficult, GameData.StageNo);
		
		switch(GameData.Difficult) {
		case 0:four_of_a_Kind = false;break;
		case 2:four_of_a_Kind = true;break;
		default: break;
		}
		// Base time for both the running timer and the clear time computed in Record.
		clearTimeStart = Time.time;
		
		// FPS計測用
		oldTime = Time.realtimeSinceStartup;
		
		// プラチナメダル取得用テクスチャ
		name = "platinumMedal";
		name = "Graphics/" + name;
		platinumMedalTex = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		// 金メダル取得用テクスチャ
		name = "goldMedal";
		name = "Graphics/" + name;
		goldMedalTex = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		// 銀メダル取得用テクスチャ
		name = "silverMedal";
		name = "Graphics/" + name;
		silverMedalTex = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		// 銅メダル取得用テクスチャ
		name = "bronzeMedal";
		name = "Graphics/" + name;
		bronzeMedalTex = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		// 背景用黒幕
		name = "blackScreen";
		name = "Background/" + name;
		texScreen = Resources.Load(name, typeof(Texture2D)) as Texture2D;
		
		subCamera = playerObject.transform.FindChild("Sub Camera");
		// Starts the sub camera in the upper position, which matches subCameraPositiobFlg being
		// false.
		SubCameraPosition(true);
	}

	/// <summary>
	/// Hides the stage banner after the delay and also stops any coroutine named TimeLine2 on this
	/// behaviour.
	/// </summary>
	private System.Collections.IEnumerator stageNoDispCo(float time)
	{
		yield return new WaitForSeconds(time);
		
		StopCoroutine("TimeLine2");
		stageNoDisp = false;
	}
	
	void Update () {
		if(Input.GetKeyDown("f")) {
			GameData.FpsDisplay = ! GameData.FpsDisplay;
		}
		
		// FPS表示
		if(GameData.FpsDisplay) {
			++frame;
			float currTime = Time.realtimeSinceStartup - oldTime;
			if(currTime >= INTERVAL)
			{
				// For example, 31 frames over 0.52 s gives about 59.6 FPS; the count and start
				// time then reset.
				frameRate = frame / (currTime);
				guiText = frameRate.ToString();
				oldTime = Time.realtimeSinceStartup;
				frame = 0;
			}
		}
		// テキスト遷移
		if(messageArray.Count > 0) {
			// On the first frame a message becomes head, only its start time is stored. It is
			// removed on a later frame once 3 s have passed, and the timer restarts because
			// messageNo changed.
			if(messageNo != messageNoBk) {
				messageNoBk = messageNo;
				timePrev = Time.time;
			}else {
				float timeCurr = Time.time - timePrev;
				if(timeCurr >= 3.0f) {
					messageArray.RemoveAt(0);
					messageNo++;
				}
			}
		}
		if(lostFlg) {
			// After game over, Time1 reloads the scene 5 seconds later and the player object is
			// destroyed.
			StartCoroutine(Time1(5.0f));
			Destroy(playerObject);
		}
		
		if(!configFlg) {
			// Opens the menu on a fresh Fire3 press (the previous state is kept in
			// GameData.OldButtonFire3) while the vertical input is below full deflection.
			// configFlg then stays true until ConfigFlg resets it, so the menu loads once.
			if(!GameData.OldButtonFire3 && Input.GetButton("Fire3") && Mathf.Abs(Input.GetAxisRaw("Vertical") * GameData.VerticalInvert) < 1f) {
				configFlg = true;
				Application.LoadLevelAdditive( "GameMenu" );
			}
			GameData.OldButtonFire3 = Input.GetButton("Fire3");
		}
		// サブカメラ位置切替
		if(messageArray.Count > 0) {
			if(((Message)messageArray[0]).up) {
				if(!subCameraPositiobFlg) {
					SubCameraPosition(false);
					subCameraPositiobFlg = true;
				}
			}else {
				if(subCameraPositiobFlg) {
					SubCameraPosition(true);
					subCameraPositiobFlg = false;
				}
			}
		}else {
			if(subCameraPositiobFlg) {
				SubCameraPosition(true);
				subCameraPositiobFlg = false;
			}
		}
	}
	
	public int MessageCount() {
		return messageArray.Count;
	}
	
	IEnumerator Time1(float time)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Each call outside the 1-second cooldown lowers the player's Warning by one. At zero it
	/// records track 4 if not yet held, picks 1 or 4 Frandres, queues her line, and starts Time2
	/// after 3.5 s. frandreCheckFlg blocks further calls until FrandreEnd runs, and before stage 15
	/// nothing happens.
	/// </summary>
	public void WarningCheck() {
		if(!frandreCheckFlg && franEnable) {
			if(!warningStop) {
				playerScript.Warning -= 1;
				warningStop = true;
				StartCoroutine("WarningStop", 1.0f);
				if(playerScript.Warning <= 0) {
					// 記録取得
					if(!GameData.GetTrackRecordFlg(4)) {
						trackRecordDspScript.SetRecordFlgDsp(4);
					}
					// Clamps the count in case it was already below zero.
					playerScript.Warning = 0;
					
					if(four_of_a_Kind) {
						franNum = 4;
					}else {
						franNum = 1;
					}
					MessageSet("ここにいたのね、遊ぼうよ");
					frandreCheckFlg = true;
					StartCoroutine("Time2", 3.5f);
				}
			}
		}
	}
	
	private void MessageSet(string message) {
		// A message is dropped while another is queued, so messages never stack. Each message is
		// placed at the top with Frandre's face.
		if(MessageCount() == 0) {
			this.message.text = message;
			this.message.up= true;
			this.message.faceTex = faceTex;
			messageArray.Add(this.message);
		}
	}
		
	public void FrandreEnd() {
		// Returns to the normal BGM and rearms Warning to its maximum so that WarningCheck can
		// trigger again.
		audio.clip = seSan;
		audio.Play();
		frandreCheckFlg = false;
		playerScript.Warning = playerScript.WarningMax;
		if(franNum <= 0) {
			GameData.GameFrandreNumPlus += 1;
		}
		print("GameData.GameFrandreNumPlus " + GameData.GameFrandreNumPlus);
		print("GameData.GameFrandreNum " + GameData.GameFrandreNum);
	}
	
	IEnumerator Time2(float time)
	{
		// The 3.5 s delay is longer than the 3 s a message stays, so the first line has usually
		// been removed and the four-of-a-kind line can be queued. Then each non-null spawn point
		// gets a Frandre and the chase BGM starts.
		yield return new WaitForSeconds(time);
		int indexMax = 1;
		if(four_of_a_Kind) {
			indexMax = 4;
			MessageSet("禁忌「フォーオブアカインド」");
		}
		for ( int i = 0; i < indexMax; i++ ) {
			if(appearance[i] != null) {
				GameObject instance = Instantiate(frandre, appearance[i].transform.position, appearance[i].transform.rotation) as GameObject;
			}
		}
		audio.clip = seOwen;
		audio.Play();
		StopCoroutine( "Time2" );
	}
	
	IEnumerator WarningStop(float time)
	{
		// Ends the cooldown; while it lasts, OnGUI blinks the warning count.
		yield return new WaitForSeconds(time);
		warningStop = false;
	}
	
	void OnApplicationQuit () {
		// 記録保存
		SaveLoadScript.PlayerRecordSave();
	}
	
	void OnGUI() {
		
		// ボタンと重なる左上方向ウィンドウ表示判定
		bool leftUpWindow = true;
	
		// 画面サイズがマチマチなので全てこのスクリプト上では1024 x 768ベースで表示
		GUI.skin = guiSkin;
		// Scales the 1024x768 layout to the screen; on 1920x1080 the x scale is 1.875 and the y
		// scale is 1.40625, so (1024, 768) lands on the corner.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1));
		// テキスト
		if(messageArray.Count > 0) {
			Message message = (Message)messageArray[0];
			if(message.up) {
				// ウィンドウ表示
				GUI.DrawTexture(new Rect(2, 250, 270, 133), viewWindow);
			}else {
				// ウィンドウ表示
				GUI.DrawTexture(new Rect(2, 2, 270, 133), viewWindow);
			}
		}else {
			// ウィンドウ表示
			GUI.DrawTexture(new Rect(2, 2, 270, 133), viewWindow);
		}
		
		// ステージ番号表示
		if(stageNoDisp) {
			// 難易度テキスト
			string difficultText = string.Empty;
			switch(GameData.Difficult) {
				case 0 : difficultText = "Easy"; break;
				case 1: difficultText = "Normal"; break;
				case 2 : difficultText = "Hard"; break;
				default: break;
			}
			string levelName = Application.loadedLevelName.Substring(5, 2);
			// A black label one pixel off, with a white one drawn over it, makes a drop shadow;
			// the same pattern is used throughout.
			GUI.color = Color.black;
			GUI.Label(new Rect(401, 201, 700, 100), "ステージ " + levelName);
			GUI.Label(new Rect(451, 271, 700, 100), difficultText);
			GUI.color = Color.white;
			GUI.Label(new Rect(400, 200, 700, 100), "ステージ " + levelName);
			GUI.Label(new Rect(450, 270, 700, 100), difficultText);
			// デス回数
			GUI.skin = guiSkin20;
			if(GameData.StageDeadNum > 0) {
				int disp = GameData.StageDeadNum;
				// Any count above 999 is shown as 999.
				if(disp > 999) {
					disp = 999;
				}
				GUI.color = Color.black;
				GUI.Label(new Rect(451, 736, 200, 100), "休み回数 " + disp.ToString().PadLeft(3));
				GUI.color =Color.white;
				GUI.Label(new Rect(450, 735, 200, 100), "休み回数 " + disp.ToString().PadLeft(3));
			}
			GUI.skin = guiSkin;
		}
		
		// ラストスペル表示
		if(lostFlg) {
			GUI.DrawTexture(new Rect(362, 313, 306, 136), fg_break);
		}
		bool messageUp = false;
		if(messageArray.Count > 0) {
			Message message = (Message)messageArray[0];
			if(!message.up) {
				messageUp = true;
			}
		}
		// 体力窓
		int lifeOffestY = 0;
		if(messageUp) {
			lifeOffestY = -200;
		}
		GUI.DrawTexture(new Rect(620, 573, 404, 195), lifeWindow);
		// 体力表示
		for(int i = 0; i < playerScript.HitPoint; i++) {
			// Hit points are drawn as 20 px icons going left from x 825; for example, 3 HP gives
			// icons at 825, 805 and 785.
			GUI.DrawTexture(new Rect(825-(i*20), 748, 20, 20), lifeIcon);
		}
		// 警報窓表示
		if(franEnable) {
			GUI.DrawTexture(new Rect(8, 737, 130, 25), frandreWarningWindow);
		}
		// 文字
		GUI.skin = guiSkin20;
		// 警報窓残り
		if(franEnable && playerScript.Warning > 0) {
			float fontAlpha = 0f;
			if(warningStop) {
				// 点滅α値
				fontAlpha = Mathf.Clamp(Mathf.Abs(Mathf.Sin(Time.time * 10f)), 0f, 1f);
			}else {
				// フルα値
				fontAlpha = 1.0f;
			}
			
			GUI.color = Color.black * fontAlpha;
			GUI.Label(new Rect(101, 739, 150, 100), "" + playerScript.Warning);
			// Converts the 0 to 1 alpha to a byte; for example, 0.5 gives 127.
			byte alpha = (byte)Mathf.Clamp((int)(255 * fontAlpha), 0, 255);
			// Tan while more than one warning is left, red on the last one.
			if(playerScript.Warning > 1) {
				GUI.color = new Color32(190, 175, 125, alpha);
			}else {
				GUI.color = Color.red * fontAlpha;
			}
			GUI.Label(new Rect(100, 738, 150, 100), "" + playerScript.Warning);
		}
		// 制限時間
		float franDisp = frandreTimeStart + frandrTime - Time.time;
		if(franEnable && playerScript.Warning <= 0 && frandreTimeStart > 0.0f) {
			GUI.color = Color.black;
			GUI.Label(new Rect(76, 739, 150, 100), franDisp.ToString("0.0").PadLeft(5));
			GUI.color = new Color32(190, 175, 125, 255);
			GUI.Label(new Rect(75, 738, 150, 100), franDisp.ToString("0.0").PadLeft(5));
		}
		// サン効果時間
		float sanTime = playerScript.SanStartTime + playerScript.SanTime - Time.time;
		// The San and Hako timers are drawn at the same screen spot.
		if(playerScript.SanFlg && sanTime > 0.0f) {
			GUI.color = Color.black;
			GUI.Label(new Rect(711, 701, 150, 100), sanTime.ToString("0.0").PadLeft(5));
			if(sanTime > 5.0f) {
				GUI.color = Color.green;
			}else {
				GUI.color = Color.red;
			}
			GUI.Label(new Rect(710, 700, 150, 100), sanTime.ToString("0.0").PadLeft(5));
		}
		GUI.color = Color.white;
		if(playerScript.SanGet) {
			// The item picture is drawn first and the frame on top of it.
			GUI.DrawTexture(new Rect(8, 643, 128, 87), sanGazou);
			GUI.DrawTexture(new Rect(8, 643, 130, 90), itemWindow);
		}
		// ハコ効果時間
		float hakoTime = playerScript.HakoStartTime + playerScript.HakoTime - Time.time;
		if(playerScript.HakoFlg && hakoTime > 0.0f) {
			GUI.color = Color.black;
			GUI.Label(new Rect(711, 701, 150, 100), hakoTime.ToString("0.0").PadLeft(5));
			if(hakoTime > 5.0f) {
				GUI.color = Color.green;
			}else {
				GUI.color = Color.red;
			}
			GUI.Label(new Rect(710, 700, 150, 100), hakoTime.ToString("0.0").PadLeft(5));
		}
		GUI.color = Color.white;
		if(playerScript.HakoGet) {
			GUI.DrawTexture(new Rect(8, 643, 128, 87), hakoGazou);
			GUI.DrawTexture(new Rect(8, 643, 130, 90), itemWindow);
		}
		GUI.skin = guiSkinMessage;
		if(messageArray.Count > 0) {
			float up = 0.0f;
			Message message = (Message)messageArray[0];
			if(message.up == false) {
				// A bottom message sits at y 500 and a top one at y 50.
				up = 500;
			}else if(message.up == leftUpWindow) {
				up = 50;
			}
			GUI.DrawTexture(new Rect(240, up, 600, 200), texScreen);
			GUI.color = Color.black;
			GUI.Label(new Rect(241, up + 1, 600, 200), message.text);
			GUI.color = Color.white;
			GUI.Label(new Rect(240, up, 600, 200), message.text);
			if(message.faceTex != null) {
				// 顔の表示
				GUI.DrawTexture(new Rect(100, up, 128, 128), message.faceTex);
			}
		}
		// 通常フォントに戻す
		GUI.skin = guiSkin;
		
		// Set by Record. Loop pass 0 draws the shadow, and pass 1 draws the text one pixel up and
		// left, in green for the row matching scoreNewNo.
		if(scoreFlg) {
			GUI.color = Color.black;
			GUI.Label(new Rect(413, 335, 500, 100), "くりあたいむ");
			GUI.color = Color.white;
			GUI.Label(new Rect(412, 334, 500, 100), "くりあたいむ");
			for(int i=0; i<2; i++) {
				int hh = 0;
				int mm = 0;
				int ss = 0;
				// Each record is parsed from its string form as whole seconds and formatted by
				// GetHHMMSS.
				int seconds = int.Parse(score[0].ToString());
				string timeName = GameData.GetHHMMSS(1, seconds, ref hh, ref mm, ref ss);
				GUI.color = Color.white;
				if(i == 0) {
					GUI.color = Color.black;
				}
				if(scoreNewNo == 0 && i == 1) {
					GUI.color = Color.green;
				}
				GUI.Label(new Rect(512 - i - 150, 384 - i, 500, 100), "いちばん");
				GUI.Label(new Rect(512 - i, 384 - i, 500, 100), timeName);
				
				seconds = int.Parse(score[1].ToString());
				timeName = GameData.GetHHMMSS(1, seconds, ref hh, ref mm, ref ss);
				GUI.color = Color.white;
				if(i == 0) {
					GUI.color = Color.black;
				}
				if(scoreNewNo == 1 && i == 1) {
					GUI.color = Color.green;
				}
				GUI.Label(new Rect(512 - i - 150, 424 - i, 500, 100), "にばん");
				GUI.Label(new Rect(512 - i, 424 - i, 500, 100), timeName);
				seconds = int.Parse(score[2].ToString());
				timeName = GameData.GetHHMMSS(1, seconds, ref hh, ref mm, ref ss);
				GUI.color = Color.white;
				if(i == 0) {
					GUI.color = Color.black;
				}
				if(scoreNewNo == 2 && i == 1) {
					GUI.color = Color.green;
				}
				GUI.Label(new Rect(512 - i - 150, 464 - i, 500, 100), "さんばん");
				GUI.Label(new Rect(512 - i, 464 - i, 500, 100), timeName);
			}
			if(scoreNewNo != -1) {
				GUI.color = Color.black;
				// The "new record" mark moves 40 px per rank to line up with the rows at 384, 424
				// and 464.
				GUI.Label(new Rect(183, 385 + (40 * scoreNewNo), 500, 100), "記録更新！");
				GUI.color = Color.white;
				GUI.Label(new Rect(182, 384 + (40 * scoreNewNo), 500, 100), "記録更新！");
			}
			GUI.color = Color.black;
			GUI.Label(new Rect(364, 515, 500, 100), "こんかい");
			GUI.color = Color.white;
			GUI.Label(new Rect(362, 514, 500, 100), "こんかい");
			int clearHh = 0;
			int clearMm = 0;
			int clearSs = 0;
			// The "0" format rounds to whole seconds; for example, 83.6 becomes 84.
			int clearSeconds = int.Parse(clearTime.ToString("0"));
			string clearTimeName = GameData.GetHHMMSS(1, clearSeconds, ref clearHh, ref clearMm, ref clearSs);
			GUI.color = Color.black;
			GUI.Label(new Rect(512, 514, 500, 100), clearTimeName);
			GUI.color = Color.white;
			GUI.Label(new Rect(511, 513, 500, 100), clearTimeName);
			Texture2D medalTex = null;
			string medalName = string.Empty;
			// A medalKind of 0 leaves no texture and an empty name.
			switch(medalKind) {
			case 4: medalTex = platinumMedalTex; medalName = "プラチナメダル"; break;
			case 3: medalTex = goldMedalTex; medalName = "ゴールドメダル"; break;
			case 2: medalTex = silverMedalTex; medalName = "シルバーメダル"; break;
			case 1: medalTex = bronzeMedalTex; medalName = "ブロンズメダル"; break;
			}
			
			if(medalTex != null) {
				GUI.DrawTexture(new Rect(750, 300, 128, 128), medalTex);
			}
			GUI.color = Color.black;
			GUI.Label(new Rect(701, 421, 500, 100), medalName);
			GUI.color = Color.white;
			GUI.Label(new Rect(700, 420, 520, 100), medalName);
		}
		
		// クリア時間
		if(GameData.TimeDisplay && GameData.ClearTime == 0) {
			float currTime = Time.time - clearTimeStart;
			int hhFloat = 0;
			int mmFloat = 0;
			int ssFloat = 0;
			int use = int.Parse(currTime.ToString("0"));
			string timeName = GameData.GetHHMMSS(1, use, ref hhFloat, ref mmFloat, ref ssFloat);
			GUI.color = Color.black;
			GUI.Label(new Rect(826, 11, 500, 100), timeName);
			GUI.color = Color.white;
			GUI.Label(new Rect(825, 10, 500, 100), timeName);
		}
		
		if(GameData.FpsDisplay) {
	    	// FPS表示
			GUI.color = Color.black;
			GUI.Label(new Rect(11, 11, 500, 100), "FPS " + guiText);
			GUI.color = Color.white;
			GUI.Label(new Rect(10, 10, 500, 100), "FPS " + guiText);
		}
    }
	
	private void SubCameraPosition(bool up) {
		// Viewport rects are normalized with a bottom-left origin: true puts the view near the top
		// (y 0.825), false lower down (y 0.502).
		if(up) {
			GameObject mainCameraObject = subCamera.gameObject;
			mainCameraObject.camera.rect = new Rect(0.017f, 0.825f, 0.247f, 0.155f);
		}else {
			GameObject mainCameraObject = subCamera.gameObject;
			mainCameraObject.camera.rect = new Rect(0.017f, 0.502f, 0.247f, 0.155f);
		}
	}
	
	// フランドール時間用タイマーゲッター
	public float FrandreTimeStart {
		get {return frandreTimeStart;}
		set {frandreTimeStart = value;}
	}
	
	// ゲームオーバーフラグゲッター
	public bool LostFlg {
		get {return lostFlg;}
		set {
			// The lost sound plays on every assignment, including false.
			AudioSource.PlayClipAtPoint(seClipLost, transform.position, GameData.SeVolume);
			lostFlg = value;
		}
	}
	
	// クリア記録取得
	public void Record() {
		// Medals are given only above difficulty 0, by remaining HP: 10 platinum, 7 to 9 gold, 4
		// to 6 silver, 1 to 3 bronze. The ranges do not overlap, so at most one medal applies.
		medalKind = 0;
		if(GameData.Difficult > 0) {
			if(playerScript.HitPoint == 10) {
				medalKind = 4;
				GameData.PlatinumMedalPlus += 1;	// 今回のクリアで取れたメダル数取得
				// Resets the pending count when saved plus pending would pass 999; for example,
				// 999 saved and 1 pending gives 1000, so pending becomes 0.
				if(GameData.PlatinumMedal + GameData.PlatinumMedalPlus > 999) {
					GameData.PlatinumMedalPlus = 0;	// 999個超えたら0に戻したり
				}
			}
			if(playerScript.HitPoint >= 7 && playerScript.HitPoint <= 9) {
				medalKind = 3;
				GameData.GoldMedalPlus += 1;
				if(GameData.GoldMedal + GameData.GoldMedalPlus > 999) {
					GameData.GoldMedalPlus = 0;
				}
			}
			if(playerScript.HitPoint >= 4 && playerScript.HitPoint <= 6) {
				medalKind = 2;
				GameData.SilverMedalPlus += 1;
				if(GameData.SilverMedal + GameData.SilverMedalPlus > 999) {
					GameData.SilverMedalPlus = 0;
				}
			}
			if(playerScript.HitPoint >= 1 && playerScript.HitPoint <= 3) {
				medalKind = 1;
				GameData.BronzeMedalPlus += 1;
				if(GameData.BronzeMedal + GameData.BronzeMedalPlus > 999) {
					GameData.BronzeMedalPlus = 0;
				}
			}
		}
		clearTime = Time.time - clearTimeStart;
		GameData.ClearTime = clearTime;
		// 3600 seconds; clears of an hour or longer update neither the records nor the results
		// panel.
		if(GameData.ClearTime < 60 * 60) {
			// スコアランキングから今回のクリア順位取得
			scoreNewNo = SaveLoadScript.GetTimeAttackNewRecords(score, clearTime);
			// タイムアタック記録を保存
			SaveLoadScript.SetTimeAttackRecords(score, medalKind);
			scoreFlg = true;
		}
	}
	
	// 設定画面フラグゲッター
	public bool ConfigFlg {
		get {return configFlg;}
		// Setting false lets Update open the menu again on the next fresh Fire3 press.
		set {configFlg = value;}
	}
	
	// フランドール残りゲッター
	public int FranNum {
		get {return franNum;}
		// FrandreEnd reads this when deciding whether to add to GameFrandreNumPlus.
		set {franNum = value;}
	}
}
