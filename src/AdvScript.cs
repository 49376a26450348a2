/*
 * Runs a scripted adventure scene in Unity. Public Sc* calls queue commands into scriptArray, and
 * Update runs them one at a time from scriptNo. Each queued entry is a boxed ScriptText whose
 * text1 holds the command name and whose later fields hold its arguments as strings. Commands that
 * finish at once advance scriptNo themselves. Timed effects, curtains and waits advance it later
 * from Update or a coroutine, and messages, comments and choices advance it when Fire1 is pressed.
 * OnGUI draws the message window, the comment box and the choice menu from the same shared state.
 * When scriptNo reaches the end of the list, or Fire3 skips ahead, the next scene is picked from
 * GameData.StageNo.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// アドベンチャーパートのスクリプト実行
/// </summary>
public class AdvScript : MonoBehaviour {

	/// <summary>
	/// Every object tagged Actor. Start uses this only to sort the objects into the two indexed
	/// arrays below by name.
	/// </summary>
	GameObject[] actorGameObjects;
	/// <summary>
	/// Slot i holds the object named ActorObject{i}, and i is the targetNo that script commands
	/// use. Start reads a component from all twelve slots, so all twelve must exist in the scene or
	/// GetComponent throws on a null slot.
	/// </summary>
	GameObject[] actorGameObject = new GameObject[12];
	GameObject[] actorGameObjectChild = new GameObject[12];

	GameObject mainCamera;

	public int scriptNo = 1;
	/// <summary>
	/// Index of the last entry dispatched. Update runs an entry only when scriptNo differs from
	/// this, so a command that waits across many frames is started once. The value -1 lets entry 0
	/// run on the first frame.
	/// </summary>
	int scriptNoBk = -1;
	/// <summary>
	/// The entry being executed; handlers and coroutines read their arguments from it. ScAttack and
	/// similar builders also use it as a template and change only text1, so the struct copy they
	/// queue keeps whatever other fields it held at that moment.
	/// </summary>
	ScriptText scriptText = new ScriptText();
	/// <summary>
	/// Only OnGUI uses this, to peek at the entry at scriptNo.
	/// </summary>
	ScriptText nextScriptText = new ScriptText();
	System.Collections.ArrayList scriptArray = new System.Collections.ArrayList();

	/// <summary>
	/// Update does nothing until this is set true from outside, and it is cleared again when the
	/// script ends.
	/// </summary>
	public bool runFlg = false;
	
	ActorBase[] actorBase = new ActorBase[12];
	ActorBaseChild[] actorBaseChild = new ActorBaseChild[12];
	
	/// <summary>
	/// While message or commentM is non-empty, the script waits for Fire1 before advancing.
	/// </summary>
	string message = string.Empty;
	string faceTextureName = string.Empty;
	string commentM = string.Empty;
	/// <summary>
	/// A non-empty selectText[0] means the choice menu is open. selectLabel holds the matching jump
	/// labels.
	/// </summary>
	string[] selectText=new string[3];
	string[] selectLabel = new string[3];
	
	public GUISkin guiMessageSkin;   // GUIスキン
	public GUISkin guiSkin;   // GUIスキン
	
	/// <summary>
	/// Screen position and body height of the comment box, in the 1024x768 virtual layout that
	/// OnGUI scales.
	/// </summary>
	int commentX;
	int commentY;
	int commentH;

	/// <summary>
	/// Fire1 state as stored by the last prompt that checked it. It is written right after each
	/// check, so a press that dismisses a message is not also taken by the comment or choice check
	/// later in the same frame.
	/// </summary>
	bool keyOldButton = false;
	
	/// <summary>
	/// Highlighted choice, numbered from 1. It stays 0 until TimeLine3 opens the menu and sets it
	/// to 1.
	/// </summary>
	int selectPreNo=0;
	
	//Hashtable表情リスト
	Hashtable actorList = new Hashtable();
	
	AudioClip seClip;
	AudioClip bgmClip;
	AudioClip seClipSelect;
	
	Texture2D selectMark;
	Texture2D faceTexture;
	
	/// <summary>
	/// Vertical axis value from the previous frame, with inversion applied. The menu moves only
	/// when the axis changes to ±1, so holding a direction moves one step.
	/// </summary>
	float keyOld=0;
	
	// 暗転カーテン用
	GameObject curtainRight;
	GameObject curtainLeft;
	/// <summary>
	/// Each flag keeps its curtain motion running in Update until the target x is reached.
	/// </summary>
	bool curtainOpenFlg = false;
	bool curtainCloseFlg = false;
	
	//背景オブジェクト描画用ゲームオブジェクト
	GameObject bkObject;

	// 強襲やられエフェクト用
	GameObject whiteout;
	/// <summary>
	/// Both white flashes share timeBase as their start time, and each advances scriptNo when it
	/// ends.
	/// </summary>
	bool attackFlg = false;
	bool attackFlg2 = false;
	
	//点滅タイマー用
	float timeBase = 0;
	
	// ブラックアウトエフェクト用
	GameObject blackPlate;
	GameObject grayPlate;
	bool blackToCleanFlg = false;
	/// <summary>
	/// Alpha of the previous frame in the BlackToClean fade. The fade uses it to see when the sine
	/// curve turns back upward.
	/// </summary>
	float bkAlpha = 0;
	
	//アクア４　最下層を使用
	Texture2D texScreen;
	Texture2D texFullScreen;
	
	//メッセージ送りマーク
	Texture2D nextMark;
	float timeNextBase = 0;

	/// <summary>
	/// When not -1, this stage number replaces GameData.StageNo for choice records, and it also
	/// shows the third choice.
	/// </summary>
	int debugNowStageNo = -1;
	
	/// <summary>
	/// Choice records loaded per stage. Keys are "stage-n" and label names, and the value "0" marks
	/// a choice that has not been taken yet.
	/// </summary>
	Hashtable advSelect = new Hashtable();
	TrackRecordDspScript trackRecordDspScript;
	
	/// <summary>
	/// True for 20 seconds after a curtain opens on stage 0, while the skip hint is drawn.
	/// </summary>
	bool cancelDspFlg = false;

	/// <summary>
	/// 初期設定
	/// </summary>
	void Start () {

		// プレイヤー内部記録
		SaveLoadScript.TrackRecordLoad();
		// Both loads run first so that option values such as volumes and difficulty are in
		// GameData before any sound plays or any choice is drawn.
		SaveLoadScript.OptionLoad();

		// セレクトマーク
		selectMark = Resources.Load ("Graphics/FG_icon", typeof (Texture2D)) as Texture2D;
		
		//Actorタグのオブジェクトを全てリストアップ
		actorGameObjects = GameObject.FindGameObjectsWithTag("Actor");

		//構築したリストのゲームオブジェクトすべてで比較
		foreach(GameObject obj in actorGameObjects){
			//モデル用ゲームオブジェクト
			if(obj.name=="ActorObject0"){
				// Each name test is separate, so an object whose name matches none of the expected
				// names is ignored.
				actorGameObject[0]=obj;
			}
			if(obj.name=="ActorObject1"){
				actorGameObject[1]=obj;
			}
			if(obj.name=="ActorObject2"){
				actorGameObject[2]=obj;
			}
			if(obj.name=="ActorObject3"){
				actorGameObject[3]=obj;
			}
			if(obj.name=="ActorObject4"){
				actorGameObject[4]=obj;
			}
			if(obj.name=="ActorObject5"){
				actorGameObject[5]=obj;
			}
			if(obj.name=="ActorObject6"){
				actorGameObject[6]=obj;
			}
			if(obj.name=="ActorObject7"){
				actorGameObject[7]=obj;
			}
			if(obj.name=="ActorObject8"){
				actorGameObject[8]=obj;
			}
			if(obj.name=="ActorObject9"){
				actorGameObject[9]=obj;
			}
			if(obj.name=="ActorObject10"){
				actorGameObject[10]=obj;
			}
			if(obj.name=="ActorObject11"){
				actorGameObject[11]=obj;
			}

			//モデルオブジェクト子（モーション制御スクリプト取得用）
			if(obj.name=="ActorObjectChild0"){
				actorGameObjectChild[0]=obj;
			}
			if(obj.name=="ActorObjectChild1"){
				actorGameObjectChild[1]=obj;
			}
			if(obj.name=="ActorObjectChild2"){
				actorGameObjectChild[2]=obj;
			}
			if(obj.name=="ActorObjectChild3"){
				actorGameObjectChild[3]=obj;
			}
			if(obj.name=="ActorObjectChild4"){
				actorGameObjectChild[4]=obj;
			}
			if(obj.name=="ActorObjectChild5"){
				actorGameObjectChild[5]=obj;
			}
			if(obj.name=="ActorObjectChild6"){
				actorGameObjectChild[6]=obj;
			}
			if(obj.name=="ActorObjectChild7"){
				actorGameObjectChild[7]=obj;
			}
			if(obj.name=="ActorObjectChild8"){
				actorGameObjectChild[8]=obj;
			}
			if(obj.name=="ActorObjectChild9"){
				actorGameObjectChild[9]=obj;
			}
			if(obj.name=="ActorObjectChild10"){
				actorGameObjectChild[10]=obj;
			}
			if(obj.name=="ActorObjectChild11"){
				actorGameObjectChild[11]=obj;
			}
		}
		//Actorを認識してプロパティを取得
		for (int i=0; i<12; i++){
			//アクターの制御スクリプト
			actorBase[i] = actorGameObject[i].GetComponent<ActorBase>();
		}

		//Actor(Child)を認識してプロパティを取得
		for (int i=0; i<12; i++){
			//アクターの子の制御スクリプト
			actorBaseChild[i] = actorGameObjectChild[i].GetComponent<ActorBaseChild>();
		}
		
		// Starting these as empty keeps the choice-menu checks in OnGUI and Update false until a
		// Select fills them.
		for (int i=0; i<3; i++){
			selectText[i] = string.Empty;
		}
		
		// The scene objects are looked up once here. Commands that use them assume the lookups
		// succeeded.
		bkObject = GameObject.Find("Background");
		
		blackPlate = GameObject.Find("BlackPlate");
		grayPlate = GameObject.Find("GrayPlate");
		whiteout = GameObject.Find("Whiteout");
		
		//暗転用
		curtainRight = GameObject.Find("CurtainRight");
		curtainLeft = GameObject.Find("CurtainLeft");
		
		//アクア4 Texture2D
		string texScreenName = "blackScreen";
		texScreenName = "Background/" + texScreenName;
		texScreen = Resources.Load(texScreenName, typeof(Texture2D)) as Texture2D; 

		texScreenName = "blackFullScreen";
		texScreenName = "Background/" + texScreenName;
		texFullScreen = Resources.Load(texScreenName, typeof(Texture2D)) as Texture2D; 

		//メッセージ送りマーク
		string nextMarkName = "selectMark";
		nextMarkName = "graphics/" + nextMarkName;
		nextMark = Resources.Load(nextMarkName, typeof(Texture2D)) as Texture2D; 

		//選択用SE
		string seNameSelect = "SE/ta_ta_tyupi01";
		seClipSelect = Resources.Load(seNameSelect, typeof(AudioClip)) as AudioClip;

		//アドベンチャーのデータを取得
		int nowStageNo = GameData.StageNo;
		// The debug stage number, if set, decides which stage's choice record is loaded.
		if(debugNowStageNo != -1 ){
			nowStageNo = debugNowStageNo;
		}
		// The loaded table is kept for the whole scene. It is read by OnGUI and written back when
		// a choice is confirmed.
		advSelect = SaveLoadScript.AdvSelectLoad(nowStageNo);

		//プレイヤー実績取得
		trackRecordDspScript = gameObject.GetComponent<TrackRecordDspScript>();
	}

	/// <summary>
	/// Set before Start runs so it can take effect on the choice data that Start loads.
	/// </summary>
	public int DebugNowStageNo{
		get{	return debugNowStageNo;		}
		set{	debugNowStageNo = value;	}
	}

	/// <summary>
	/// 個別command記述用
	/// </summary>
	public struct ScriptText{
		/// <summary>
		/// Command name goes in text1 and arguments go from text2 on. Numbers and bools are stored
		/// with ToString and parsed back with int, float or bool Parse when the command runs.
		/// </summary>
		public string text0;
		public string text1;
		public string text2;
		public string text3;
		public string text4;
		public string text5;
		public string text6;
		public string text7;
		public string text8;
		public string text9;
		public string text10;
	}
	
	/// <summary>
	/// null check
	/// 
	///  メッセージに設定した文字列が空白の場合はエラーメッセージを表示
	/// </summary>
	/// <param name='commandText'>
	/// Command text.
	/// </param>
	/// <param name='text'>
	/// Text.
	/// </param>
	void CheckNull(string commandText, string text)
	{
		// Only a log is written, and the command is still queued.
		if( text == string.Empty){
			//空白のエラーメッセージを表示
		    ScriptErrorMsg(commandText, "空白");
		}
	}

	void ScriptErrorMsg(string commandText, string msg)
	{
		print("スクリプトエラー："+ commandText + " " +  msg);
	}
	
	/// <summary>
	/// スクリプト：修正用（attackのエフェクト）
	/// </summary>
	public void ScAttack(){
		// The queued entry is a copy of the current scriptText with only the command name
		// replaced.
		scriptText.text1 = "Attack";
		scriptArray.Add(scriptText);
	}

	/// <summary>
	/// スクリプト：修正用（attackのエフェクト） 2回目（使われていない、多重でやられた際のエフェクトスクリプトを拡張）
	/// </summary>
	public void ScAttack2(){
		scriptText.text1 = "Attack2";
		scriptArray.Add(scriptText);
	}


	/// <summary>
	/// These queue overlay commands. Each carries only its name and runs without waiting.
	/// </summary>
	public void ScGraySet(){
		scriptText.text1 = "GraySet";
		scriptArray.Add(scriptText);
	}
	public void ScGrayClear(){
		scriptText.text1 = "GrayClear";
		scriptArray.Add(scriptText);
	}
	public void ScBlackSet(){
		scriptText.text1 = "BlackSet";
		scriptArray.Add(scriptText);
	}
	public void ScBlackToClean(){
		scriptText.text1 = "BlackToClean";
		scriptArray.Add(scriptText);
	}

	/// <summary>
	/// スクリプト：暗転カーテンを表示
	/// </summary>
	public void ScCurtainExistOn()
	{
		scriptText.text1 = "CurtainExistOn";
		scriptArray.Add(scriptText);
	}

	/// <summary>
	/// スクリプト：暗転カーテンを開く（＋速度設定が必要）
	/// </summary>
	public void ScCurtainOpen(string speed)
	{
		// Update reads "fast" from text2 as 6 units per second; any other value gives 1.5.
		scriptText.text1 = "CurtainOpen";
		scriptText.text2 = speed;
		scriptArray.Add(scriptText);
	}
	//スクリプト：暗転カーテンを閉じる
	public void ScCurtainClose(string speed){
		scriptText.text1 = "CurtainClose";
		scriptText.text2 = speed;
		scriptArray.Add(scriptText);
	}

	/// <summary>
	///スクリプト： 初期化時に表情を登録（いろんな表情を変数宣言する）
	/// Hashテーブルに登録するイメージで後からはキー名で指定する
	/// </summary>
	public void ScFaceAdd(string key, string faceName){
		// Registers a face texture under a key when run. The key is used later by FaceChange and
		// MessageDisplay.
		CheckNull("FaceAdd", key);
		CheckNull("FaceAdd", faceName);
		// A fresh struct is used so no arguments left over from earlier entries are carried along.
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "FaceAdd";
		scriptTextTmp.text2 = key;
		scriptTextTmp.text3 = faceName;
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：アクターの位置・回転を初期化
	/// </summary>
	public void Reset(int target){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "RESET";
		scriptTextTmp.text2 = target.ToString();
		scriptArray.Add(scriptTextTmp);
	}
	
	/// <summary>
	/// スクリプト：アニメーションを実行する（target の アニメーション）
	/// (text4は、アニメーション終了まで待つか否か)
	/// </summary>
	public void ScAnimationPlay(int target, string anim, bool delay){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "ANIMATIONPLAY";
		scriptTextTmp.text2 = target.ToString();
		scriptTextTmp.text3 = anim;
		// The bool becomes "True" or "False", which bool.Parse reads back when the command runs.
		scriptTextTmp.text4 = delay.ToString();
		scriptArray.Add(scriptTextTmp);
	}
	
	/// <summary>
	/// スクリプト：BGMをストップする
	/// </summary>
	public void ScBgmStop(){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "BGMSTOP";
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：BGMを鳴らす（BGMフォルダ内のmp3を使用、開始)
	/// </summary>
	public void ScBgm(string bgm){
		CheckNull("BGM", bgm);
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "BGM";
		scriptTextTmp.text2 = bgm;
		scriptArray.Add(scriptTextTmp);
	}
	
	/// <summary>
	/// スクリプト：SEを鳴らす
	/// 
	/// 　script.ScSe("A1_20580")
	///	SE名指定で再生
	/// </summary>
	public void ScSe(string se){
		CheckNull("SE", se);
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "SE";
		scriptTextTmp.text2 = se;
		scriptArray.Add(scriptTextTmp);
	}
	
	//スクリプト：シナリオを終了させる
	public void ScEnd(){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "End";
		scriptArray.Add(scriptTextTmp);
	}
	//End::シナリオ終了
	void End(string commandText){
		// BgmStop stops the music and advances scriptNo. Setting scriptNo to the list count then
		// sends Update into its end-of-script branch in this same frame, because End is the last
		// handler called.
		if (commandText == "End" ){
			print("End");
			BgmStop("BGMSTOP");
			scriptNo = scriptArray.Count;	
		}
	}

	/// <summary>
	/// スクリプト：ラベルを置いておく（ラベル←Selectで指定したラベルにジャンプするのに使用する）
	/// </summary>
	public void ScLabel(string label){
		// The label text goes in text2, which is the field the choice jump compares against.
		CheckNull("Label", label);
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "Label";
		scriptTextTmp.text2 = label;
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：初期ポジションの移動
	/// </summary>
	public void ScPosition(int targetNo, float x, float y){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "Position";
		scriptTextTmp.text2 = targetNo.ToString();
		// The coordinates are stored as text and parsed back by Position, which places the actor
		// at z = 0.
		scriptTextTmp.text3 = x.ToString();
		scriptTextTmp.text4 = y.ToString();
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：指定した座標に移動させる
	/// </summary>
	public void ScMove(int targetNo, int angle, float speed, float plusXY, bool delayFlg){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "Move";
		scriptTextTmp.text2 = targetNo.ToString();
		scriptTextTmp.text3 = angle.ToString();
		scriptTextTmp.text4 = speed.ToString();
		scriptTextTmp.text5 = plusXY.ToString();
		scriptTextTmp.text6 = delayFlg.ToString();
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：一定時間の行動休止
	/// </summary>
	public void ScTimeLine(float waitTime){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		// Seconds to wait, passed to TimeLine2, which advances scriptNo when they have passed.
		scriptTextTmp.text2 = waitTime.ToString();
		scriptTextTmp.text1 = "TimeLine";
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：背景画像
	/// </summary>
	public void ScBackground(string name){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "Background";
		scriptTextTmp.text2 = name;
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：表情を変更する
	/// (aniFlgがtrueの場合はアニメーションさせて変更)
	/// </summary>
	public void ScFaceChange(int targetNo, string key, bool aniFlg = false){
		CheckNull("FaceChange", key);
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "FaceChange";
		scriptTextTmp.text2 = targetNo.ToString();
		scriptTextTmp.text3 = key;
		scriptTextTmp.text4 = aniFlg.ToString();
		scriptArray.Add(scriptTextTmp);
	}
	
	/// <summary>
	/// Loads graphics/&lt;faceName&gt; and stores it under the key. Hashtable.Add throws if the key
	/// was already registered, so each key may be added once per scene.
	/// </summary>
	void FaceAdd(string commandText){
		if( commandText == "FaceAdd" ){
			//Faceコマンドには引数が2つあるため
			string keyName = scriptText.text2;
			string faceName = scriptText.text3;
			faceName = "graphics/" + faceName;
			Texture2D faceTex = Resources.Load(faceName, typeof(Texture2D)) as Texture2D;
			actorList.Add(keyName, faceTex);
			scriptNo++;
		}
	}
	
	/// <summary>
	/// A label does nothing when reached in sequence; it only marks a place that a choice can jump
	/// to.
	/// </summary>
	void Label(string commandText){
		if (commandText == "Label" ){
			scriptNo++;	
		}
	}
	
	/// <summary>
	/// スクリプト：やられエフェクト（白フラッシュ）を開始
	/// </summary>
	void Attack(string commandText){
		// scriptNo is not advanced here. The flash in Update advances it after about π seconds.
		if (commandText == "Attack" ){
			attackFlg = true;
			timeBase = Time.time;
		}
	}
	
	/// <summary>
	/// スクリプト：やられエフェクト（短い白フラッシュ）を開始
	/// </summary>
	void Attack2(string commandText){
		// The same flash runs five times faster, so it ends after about 0.63 seconds.
		if (commandText == "Attack2" ){
			attackFlg2 = true;
			timeBase = Time.time;
		}
	}
	
	/// <summary>
	/// The plate starts fully black (bkAlpha = 1). Update fades it and advances scriptNo when the
	/// fade ends.
	/// </summary>
	void BlackToClean(string commandText){
		if (commandText == "BlackToClean" ){
			print("ttr");
			blackToCleanFlg = true;
			timeBase = Time.time;
			bkAlpha = 1;
		}
	}
	void GraySet(string commandText){
		if (commandText == "GraySet" ){
			// Gray overlay at half opacity; GrayClear sets it back to zero.
			grayPlate.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 0.5f)); 
			scriptNo++;
		}
	}
	void GrayClear(string commandText){
		if (commandText == "GrayClear" ){
			grayPlate.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 0.0f)); 
			scriptNo++;
		}
	}
	void BlackSet(string commandText){
		if (commandText == "BlackSet" ){
			blackPlate.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 1.0f)); 
			scriptNo++;
		}
	}
	
	//ScCurtainExistOn
	void CurtainOn(string commandText){
		if (commandText == "CurtainExistOn" ){
			// These positions are the closed state. CurtainClose stops at right x = 2.5, and
			// CurtainOpen stops at 6.
			curtainRight.transform.position = new Vector3(2.5f,-0.5f,-1);
			curtainLeft.transform.position = new Vector3(-2.5f,-0.5f,-1);
			scriptNo++;
		}
	}
	void CurtainOpen(string commandText){
		if (commandText == "CurtainOpen" ){
			curtainOpenFlg = true;
			// Only on stage 0, opening the curtain also shows the skip hint for 20 seconds.
			if(GameData.StageNo == 0){
				StartCoroutine( TimeLine4() );
			}
		}
	}
	void CurtainClose(string commandText){
		if (commandText == "CurtainClose" ){
			print("close");
			// Update moves the curtains back and then starts TimeLine2(1), so the script resumes
			// one second after the curtains close.
			curtainCloseFlg = true;
		}
	}
	
	/// <summary>
	/// スクリプト：SEを鳴らす記述
	///  セリフの途中で、指定したほかのSEを鳴らせる
	/// </summary>
	void Se(string commandText){
		if (commandText == "SE" ){
			// Sound is loaded from Resources/SE and played once at this object's position at the
			// SE volume.
			string seName = "SE/" + scriptText.text2;
			seClip = Resources.Load (seName, typeof (AudioClip)) as AudioClip;
			AudioSource.PlayClipAtPoint(seClip, transform.position,GameData.SeVolume);
			scriptNo++;
		}
	}
	
	/// <summary>
	/// スクリプト：BGMをストップさせる記述
	/// </summary>
	void BgmStop(string commandText){
		if (commandText == "BGMSTOP" ){
			// Stops the AudioSource on this object, which is the one Bgm plays through.
			audio.Stop();
			scriptNo++;
		}
	}
	
	//BGMの再生記述
	void Bgm(string commandText){
		if (commandText == "BGM" ){
			string bgmName = "BGM/" + scriptText.text2;
			bgmClip = Resources.Load (bgmName, typeof (AudioClip)) as AudioClip;
			audio.volume = GameData.BgmVolume;
			audio.clip = bgmClip;
			// Background music loops until BgmStop or a scene change.
			audio.loop = true;
			audio.Play();
			scriptNo++;
		}
	}
	
	
	/// <summary>
	/// スクリプト：指定した背景を表示
	/// </summary>
	void Background(string commandText){
		if (commandText == "Background" ){
			string bkObjectName = scriptText.text2;

			// The texture comes from Resources/Background/<name> and is set on the Background
			// object's material.
			bkObject.renderer.material.mainTexture = Resources.Load("Background/" + bkObjectName, typeof (Texture2D)) as Texture2D;
			scriptNo++;
		}
	}

	/// <summary>
	/// スクリプト：別途Face宣言されている画像をキーで取得し、３Dモデルに使用
	/// Hashテーブルにまとめている画像テクスチャをキーで取得して
	/// 各キャラクターセット用のrendererのmaterial.mainTextureに表示
	/// </summary>
	void FaceChange(string commandText){
		if (commandText == "FaceChange" ){
			// An unregistered key makes the Hashtable indexer return null, so a null texture is
			// applied.
			int targetNo = int.Parse( scriptText.text2 );
			string keyName = scriptText.text3;

			faceTexture = actorList[keyName] as Texture2D;
			bool anime = bool.Parse(  scriptText.text4 );
			if(anime == true ){
				actorBaseChild[targetNo].newTexture = faceTexture;
				actorBaseChild[targetNo].commandFlg[4] = true;
			}
			else{
				actorGameObjectChild[targetNo].renderer.material.mainTexture = faceTexture;
			}
			scriptNo++;
		}
	}

	/// <summary>
	/// スクリプト：選ばせる
	/// </summary>
	/// <param name='selectText1'>
	/// Select text1.
	/// </param>
	/// <param name='gotoLabel1'>
	/// Goto label1.
	/// </param>
	/// <param name='selectText2'>
	/// Select text2.
	/// </param>
	/// <param name='gotoLabel2'>
	/// Goto label2.
	/// </param>
	/// <param name='selectText3'>
	/// Select text3.
	/// </param>
	/// <param name='gotoLabel3'>
	/// Goto label3.
	/// </param>
	public void ScSelect(string selectText1, string gotoLabel1, string selectText2, string gotoLabel2, string selectText3, string gotoLabel3){
		CheckNull("Select", selectText1);
		CheckNull("Select", gotoLabel1);
		CheckNull("Select", selectText2);
		CheckNull("Select", gotoLabel2);
		CheckNull("Select", selectText3);
		CheckNull("Select", gotoLabel3);
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text1 = "Select";
		scriptTextTmp.text2 = selectText1;
		scriptTextTmp.text3 = gotoLabel1;
		scriptTextTmp.text4 = selectText2;
		scriptTextTmp.text5 = gotoLabel2;
		scriptTextTmp.text6 = selectText3;
		scriptTextTmp.text7 = gotoLabel3;
		scriptArray.Add(scriptTextTmp);
	}
	
	void Select(string commandText){
		if (commandText == "Select" ){
			// scriptNo stays on this entry; only the confirmed choice moves it, by jumping to a
			// label.
			StartCoroutine( TimeLine3(1) );
		}
	}
	
	/// <summary>
	/// アップデートによるスクリプト記述書：タイムラインでコルーチンで書かないと待ち時間が
	///	すべてのキャラクター座標移動に反映するためコルーチンで書いた
	/// </summary>
	void TimeLine(string commandText){
		if (commandText == "TimeLine" ){
			// The wait runs in a coroutine so the rest of Update, such as actor movement, keeps
			// going.
			float time = float.Parse(scriptText.text2);
			StartCoroutine( TimeLine2(time) );
		}
	}
	
	IEnumerator TimeLine2(float time){
		yield return new WaitForSeconds(time);
		StopCoroutine("TimeLine2");
		// The timed wait is over, so the next entry is dispatched on the next frame.
		scriptNo++;
	}


	/// <summary>
	/// Plays the opening sound and waits, then copies the three text and label pairs into the menu
	/// arrays. Setting selectText[0] is what opens the menu in OnGUI and Update.
	/// </summary>
	IEnumerator TimeLine3(float time){
		//選択時のSE
		string seName = "SE/A1_18281";
		seClip = Resources.Load (seName, typeof (AudioClip)) as AudioClip;
		AudioSource.PlayClipAtPoint(seClip, transform.position,GameData.SeVolume);

		yield return new WaitForSeconds(time);
		StopCoroutine("TimeLine3");

		selectText[0] = scriptText.text2;
		selectLabel[0] = scriptText.text3;
		selectText[1] = scriptText.text4;
		selectLabel[1] = scriptText.text5;
		selectText[2] = scriptText.text6;
		selectLabel[2] = scriptText.text7;
		selectPreNo = 1;
	}

	/// <summary>
	/// The flag drives the skip hint in OnGUI for 20 seconds.
	/// </summary>
	IEnumerator TimeLine4(){
		cancelDspFlg = true;
		yield return new WaitForSeconds(20);
		cancelDspFlg = false;
	}



	/// <summary>
	/// スクリプト：コメント表示
	/// 
	/// 　XYでメッセージの表示開始位置、Hでバックの表示の幅
	/// </summary>
	public void SCCommentDisplay(int x, int y, int h, string message){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text2 = message;
		scriptTextTmp.text3 = x.ToString();
		scriptTextTmp.text4 = y.ToString();
		scriptTextTmp.text5 = h.ToString();
		scriptTextTmp.text1 = "CommentDisplay";
		scriptArray.Add(scriptTextTmp);
	}

	/// <summary>
	/// スクリプト：気泡的なセリフ表示
	/// </summary>
	public void ScMessageDisplay(string name, string faceName, string message){
		ScriptText scriptTextTmp;
		scriptTextTmp = new ScriptText();
		scriptTextTmp.text2 = message;
		scriptTextTmp.text3 = name;
		scriptTextTmp.text1 = "MessageDisplay";
		scriptTextTmp.text4 = faceName;
		scriptArray.Add(scriptTextTmp);
	}


	/// <summary>
	/// Sets the actor's world position directly and moves on at once.
	/// </summary>
	void Position(string commandText){
		if (commandText == "Position"){
			int targetNo = int.Parse(scriptText.text2);
			float x = float.Parse(scriptText.text3);
			float y = float.Parse(scriptText.text4);
			actorGameObject[targetNo].transform.position = new Vector3(x, y, 0.0f);
			scriptNo++;
		}
	}

	/// <summary>
	/// アクターの位置・回転を初期に戻す
	/// </summary>
	void Reset(string commandText){
		// The child's local pose is reset, and the actor is moved to x = 10.
		if (commandText == "RESET"){
			int targetNo = int.Parse(scriptText.text2);
			actorGameObjectChild[targetNo].transform.localPosition = new Vector3(0, 0, 0);
			actorGameObjectChild[targetNo].transform.localRotation = Quaternion.Euler(90f, -180f, 0f);
			actorGameObject[targetNo].transform.position = new Vector3(10, 0, 0);
			scriptNo++;
		}
	}

	/// <summary>
	/// コメント表示内容を設定
	/// </summary>
	/// <param name='commandText'>
	/// Command text.
	/// </param>
	void CommentDisplay(string commandText){
		// scriptNo is not advanced here; Fire1 in Update clears commentM and advances it.
		if (commandText == "CommentDisplay"){
			commentM = scriptText.text2;
			commentX = int.Parse(scriptText.text3);
			commentY = int.Parse(scriptText.text4);
			commentH = int.Parse(scriptText.text5);
		}
	}

	void MessageDisplay(string commandText){
		if (commandText == "MessageDisplay"){
			message = scriptText.text2;
			// name is the inherited Object.name, so the speaker name is stored as this
			// GameObject's name and is read back from there by OnGUI.
			name = scriptText.text3;
			faceTextureName = scriptText.text4;
			faceTexture = actorList[faceTextureName] as Texture2D;
			// The blink phase of the next-page mark restarts from each new message.
			timeNextBase = Time.time;
			commandText = string.Empty;
		}
	}

	void OnApplicationQuit(){
		// Player records are saved when the application quits.
		SaveLoadScript.PlayerRecordSave();
	}

	/// <summary>
	/// OnGUIlabel表示
	/// </summary>
	void OnGUI(){
		GUI.skin = guiMessageSkin; 
		//MatrixをセットするとIMGUIでGUIの描画位置やサイズをまとめて調整できる。
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(Screen.width/1024f, Screen.height/768f, 1f));

		if(commentM != string.Empty){
			GUI.DrawTexture(new Rect(0, commentY - 40, 1024, commentH + 80), texScreen);
			float timeNow = Time.time - timeNextBase;
			// sin(5t) repeats every 2π/5, about 1.26 seconds. The mark is visible while the value
			// is positive and hidden for the other half of each cycle.
			float alp = Mathf.Sin(timeNow * 5);
			
			GUI.color = new Color(1.0f, 1.0f, 1.0f, alp);
			GUI.DrawTexture(new Rect(980, commentY + commentH, 32, 32), nextMark, ScaleMode.StretchToFill, true);

			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			
			GUI.color = Color.black;
			// Black text offset by one pixel, with white text drawn over it, gives a drop shadow.
			GUI.Label(new Rect(commentX+1, commentY+1, 700, 200), commentM);
			GUI.color = Color.white;
			GUI.Label(new Rect(commentX, commentY, 700, 200), commentM);
		}
		
		bool messageFlg = false;
		bool nameFlg = false;
		bool faceFlg = false;
	
		int scriptArrayCount = scriptArray.Count;

		// At the end of the list there is no entry to peek at, so the stored message fields
		// decide. Otherwise the window shows whenever the entry at scriptNo is a MessageDisplay,
		// even in the frame before Update dispatches it.
		if(scriptArrayCount==scriptNo){
			if(message != string.Empty){
				messageFlg = true;
			}
			if(name != string.Empty){
				nameFlg = true;
			}
			if(faceTextureName != string.Empty && faceTexture != null){
				faceFlg = true;
			}
		}
		else{
			//表情ファイル画像
			nextScriptText = (ScriptText)scriptArray[scriptNo];

			string actionTmp = nextScriptText.text1;
			string nameTmp = nextScriptText.text3;
			string faceTmp = nextScriptText.text4;
			if (actionTmp == "MessageDisplay"){
				messageFlg = true;
				if(nameTmp != string.Empty){
					nameFlg = true;
				}
				if(faceTmp != string.Empty && faceTexture != null){
					faceFlg = true;
				}
			}
		}
		
		if(faceFlg == true){
			GUI.DrawTexture(new Rect(50, 505, 128, 128), faceTexture);
		}
		
		if(nameFlg == true){
			GUI.DrawTexture(new Rect(10, 450, 300, 40), texFullScreen);
		}
		
		if(messageFlg == true){
			GUI.DrawTexture(new Rect(200, 500, 700, 200), texScreen);

			float timeNow = Time.time - timeNextBase;
			float alp = Mathf.Sin(timeNow * 5);

			GUI.color = new Color(1.0f, 1.0f, 1.0f, alp);
			GUI.DrawTexture(new Rect(860, 660, 32, 32), nextMark, ScaleMode.StretchToFill, true);

			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

			GUI.color = Color.black;
			GUI.Label(new Rect(50+ 1, 450+ 1, 300, 100), name);
			GUI.color = Color.white;
			GUI.Label(new Rect(50, 450, 300, 100), name);
			
			GUI.color = Color.black;
			GUI.Label(new Rect(200+ 1, 500+ 1, 700, 300), message);
			GUI.color = Color.white;
			GUI.Label(new Rect(200, 500, 700, 300), message);
		}
		
		// The full-screen panel is drawn first so the choices sit on top of it.
		if(selectText[0] != string.Empty){
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), texFullScreen);
			
			//デバッグ用に数字で
			int nowStageNo = GameData.StageNo;
			if(debugNowStageNo != -1 ){
				nowStageNo = debugNowStageNo;
			}
			GUI.color = Color.black;

			// Keys are the stage number followed by "-1" to "-3"; stage 5 gives "5-1". A value of
			// "0" wraps that choice in 【】.
			string advSelect1 = (string)advSelect[nowStageNo.ToString() + "-1"];
			string advSelect2 = (string)advSelect[nowStageNo.ToString() + "-2"];
			string advSelect3 = (string)advSelect[nowStageNo.ToString() + "-3"];

			if(advSelect1 == "0"){
				GUI.Label(new Rect(201, 501, 740, 100), "【" + selectText[0] + "】");
			}
			else{
				GUI.Label(new Rect(201, 501, 740, 100), selectText[0]);
			}
			
			if(advSelect2 == "0"){
				GUI.Label(new Rect(201, 551, 740, 100), "【" + selectText[1] + "】");
			}
			else{
				GUI.Label(new Rect(201, 551, 740, 100), selectText[1]);
			}

			if(GameData.Difficult >= 2 ){
				if(advSelect3 == "0"){
					GUI.Label(new Rect(201, 601, 740, 100), "【" + selectText[2] + "】");
				}
				else{
					GUI.Label(new Rect(201, 601, 740, 100), selectText[2]);
				}
			}

			GUI.color = Color.white;
			//選択肢テキスト
			if(advSelect1 == "0"){
				GUI.Label(new Rect(200, 500, 740, 100), "【" + selectText[0] + "】");
			}
			else{
				GUI.Label(new Rect(200, 500, 740, 100), selectText[0]);
			}
			
			if(advSelect2 == "0"){
				GUI.Label(new Rect(200, 550, 740, 100), "【" + selectText[1] + "】");
			}
			else{
				GUI.Label(new Rect(200, 550, 740, 100), selectText[1]);
			}

			if( GameData.Difficult >= 2 || debugNowStageNo != -1){
				if(advSelect3 == "0"){
					GUI.Label(new Rect(200, 600, 740, 100), "【" + selectText[2] + "】");
				}
				else{
					GUI.Label(new Rect(200, 600, 740, 100), selectText[2]);
				}
			}
			
			// The marker's y is 5 below each row's text, at 505, 555 and 605.
			switch(selectPreNo) {
				case 1:
					GUI.DrawTexture (new Rect (160, 505, 32, 32), selectMark);
					break;
				case 2:
					GUI.DrawTexture (new Rect (160, 555, 32, 32), selectMark);
					break;
				case 3:
					GUI.DrawTexture (new Rect (160, 605, 32, 32), selectMark);
					break;
			}


		}

		if(cancelDspFlg == true)
		{
			// The hint switches to the second skin, which stays in effect for the rest of this
			// OnGUI pass.
			GUI.skin = guiSkin; 
			GUI.color = Color.black;
			GUI.Label(new Rect(11, 11, 740, 100), "スキップは、ESCキー(Menuボタン)");
			GUI.color = Color.white;
			GUI.Label(new Rect(10, 10, 740, 100), "スキップは、ESCキー(Menuボタン)");
		}
		

	}

	/// <summary>
	/// アップデート
	/// </summary>
	void Update () {
		if(runFlg==false){
			return;
		}
		int scriptArrayCount = scriptArray.Count;	

		//配列内の決められたスクリプト記述内容を解析実行
		if(scriptNo != scriptNoBk && scriptArrayCount != scriptNo){
			scriptText = (ScriptText)scriptArray[scriptNo];
	
			string commandText = scriptText.text1;

			// This is recorded before the handlers run, so a command that leaves scriptNo
			// unchanged is not started again next frame.
			scriptNoBk = scriptNo;
				
			if( commandText == "Move" ){
				int targetNo = int.Parse(scriptText.text2);
				
				actorBase[targetNo].angle = int.Parse(scriptText.text3);
				actorBase[targetNo].speed = float.Parse(scriptText.text4);
				actorBase[targetNo].PlusXY = float.Parse(scriptText.text5);
				actorBase[targetNo].commandText = scriptText.text1;
				actorBase[targetNo].commandFlg[0] = true;
				
				// text6 "False" means the move runs without blocking the script. "True" leaves
				// scriptNo on this entry.
				if(bool.Parse(scriptText.text6) == false){
					actorBase[targetNo].DelayMove = false;
					scriptNo++;
				}
				else{
					actorBase[targetNo].DelayMove = true;
				}
			}
			// Clip name and wait flag are passed to ActorBaseChild. Update does not advance
			// scriptNo for this command.
			if( commandText == "ANIMATIONPLAY" ){
				int targetNo = int.Parse(scriptText.text2);
				actorBaseChild[targetNo].aniClipText = scriptText.text3;
				actorBaseChild[targetNo].delay = bool.Parse(scriptText.text4);
				actorBaseChild[targetNo].commandFlg[10] = true;
			}

			// Every handler is called, and each acts only on its own command name. End comes last
			// so its jump to the end is not followed by a later handler's increment.
			MessageDisplay(commandText);
			CommentDisplay(commandText);
			TimeLine(commandText);
			Position(commandText);
			
			FaceChange(commandText);
			Select(commandText);
			Label(commandText);
			Attack(commandText);
			Attack2(commandText);
			BlackSet(commandText);
			GraySet(commandText);
			GrayClear(commandText);
			BlackToClean(commandText);
			CurtainOn(commandText);
			CurtainOpen(commandText);
			CurtainClose(commandText);
			
			Bgm(commandText);
			BgmStop(commandText);
			Se(commandText);
			FaceAdd(commandText);
			Reset(commandText);
			
			Background(commandText);
			End(commandText);
		}
		
		//暗転から抜け出すエフェクト
		if(blackToCleanFlg == true){
			// alpha2 = 1 - |sin t| falls from 1 to 0 by t ≈ 1.57 and then rises. Once a frame's
			// value is above the stored one, the plate is cleared and the script advances.
			float progress = Time.time - timeBase;
			
			//sinメソッドで+と-を反転させながらウェーブ状になめらかに変動させる
			float alpha = Mathf.Abs(Mathf.Sin( progress ));

			float alpha2 = 1.0f - alpha;
			print(alpha2);
			blackPlate.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, alpha2)); 
			
			if(bkAlpha < alpha2){
				blackPlate.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 0.0f));
				blackToCleanFlg = false;
				scriptNo++;
			}
			else{
				bkAlpha = alpha2;
			}
		}
		
		
		if(attackFlg == true){
			float progress = Time.time - timeBase;

			//sinメソッドで+と-を反転させながらウェーブ状になめらかに変動させる
			float alpha = Mathf.Abs(Mathf.Sin( progress ));

			whiteout.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, alpha * 1.0f)); 

			// |sin t| goes 0 → 1 → 0 over about π seconds, giving one full flash.
			if(progress >= 3.14f){
				whiteout.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 0.0f));
				attackFlg = false;
				scriptNo++;
			}
		}
		
		if(attackFlg2 == true){
			float progress = Time.time - timeBase;
			// Time runs five times faster, so the same π end point is reached after about 0.63
			// seconds.
			progress = progress * 5;
			//sinメソッドで+と-を反転させながらウェーブ状になめらかに変動させる
			float alpha = Mathf.Abs(Mathf.Sin( progress ));
			whiteout.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, alpha * 1.0f)); 
			
			if(progress >= 3.14f){
				whiteout.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, 0.0f));
				attackFlg2 = false;
				scriptNo++;
			}
		}
		
		
		if(curtainOpenFlg == true){
			float speed = 1.5f;

			// Opening moves the right curtain from 2.5 to 6, a distance of 3.5 units. That takes
			// about 2.3 seconds at 1.5 units per second, or about 0.6 seconds fast.
			if(scriptText.text2 == "fast"){
				speed = 6f;
			}

			curtainRight.transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
			curtainLeft.transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);
			
			if(curtainRight.transform.position.x >= 6.0f){
				curtainOpenFlg = false;
				scriptNo++;
			}
		}
		
		if(curtainCloseFlg == true){
			float speed = 1.5f;
			if(scriptText.text2 == "fast"){
				speed = 6f;
			}
			curtainRight.transform.position -= new Vector3(speed * Time.deltaTime, 0, 0);
			// Subtracting a negative step moves the left curtain back to the right, so the two
			// close symmetrically.
			curtainLeft.transform.position -= new Vector3(-speed * Time.deltaTime, 0, 0);
			
			if(curtainRight.transform.position.x <= 2.5f){
				curtainCloseFlg = false;
				StartCoroutine( TimeLine2(1) );
			}
			
		}
				
		//スキップ
		int scriptEndNo = scriptArray.Count;
		if( Input.GetButtonDown("Fire3") ){
			scriptEndNo = scriptNo;
		}
		
		if(scriptEndNo==scriptNo){
			print("NextStage");
			runFlg = false;
			//StageNo 0-49 40色、50エンディング１周目、51エンディング２周目
			string  tmpStageNo = GameData.StageNo.ToString("00");

			// Stages 1–49: with LimitStage 50, StageSave is loaded. When LimitStage equals the
			// current stage, adventure stage 53 is loaded. Other cases load no scene from here.
			if( GameData.StageNo > 0 && GameData.StageNo < 50){
				if(GameData.LimitStage == 50){
					Application.LoadLevel("StageSave");
					return;
				}
				else{
					//プレイヤーの現在セーブ地点からプレイステージを超えたらアドベンチャーメッセージを表示
					if(GameData.LimitStage == GameData.StageNo){
						print("1");
						GameData.StageNo = 53;
						Application.LoadLevel("Adventure");
						return;
					}	
				}
			}
			else{
				// Stage 0 calls GameStart and falls through. Stage 50 goes to adventure 51, 51
				// goes to Credit, and 52 or 53 go to TitleInitialize.
				if(GameData.StageNo == 0){
					GameData.GameStart();
				}
				if(GameData.StageNo == 50){
					GameData.StageNo = GameData.StageNo + 1;
					Application.LoadLevel("Adventure");
					return;
				}
				if(GameData.StageNo == 51){
					Application.LoadLevel("Credit");
					return;
				}
				if(GameData.StageNo == 52 || GameData.StageNo == 53){
					print("2");
					Application.LoadLevel("TitleInitialize");
					return;
				}
			}
		}


		
		
		if( message != string.Empty){
			// Clearing message stops the window from being drawn from stored state. scriptNo then
			// moves past the MessageDisplay entry.
			if(keyOldButton==false && Input.GetButtonDown("Fire1")){
				message = string.Empty;
				name = string.Empty;
				faceTextureName = string.Empty;
				string seName = "SE/A1_19293";
				seClip = Resources.Load (seName, typeof (AudioClip)) as AudioClip;
				AudioSource.PlayClipAtPoint(seClip, transform.position,GameData.SeVolume);
				scriptNo++;
			}
			// Recorded after the check so the same press is not handled again by a later prompt
			// check in this frame.
			keyOldButton = Input.GetButtonDown("Fire1");
		}
		if( commentM != string.Empty){
			if(keyOldButton==false && Input.GetButtonDown("Fire1")){
				string seName = "SE/A1_19293";
				seClip = Resources.Load (seName, typeof (AudioClip)) as AudioClip;
				AudioSource.PlayClipAtPoint(seClip, transform.position,GameData.SeVolume);
				commentM = string.Empty;
				scriptNo++;
			}
			keyOldButton = Input.GetButtonDown("Fire1");
		}
		
		//選択肢決定用
		if( selectText[0] != string.Empty){
			
			//SE再生はUPDATEで行っていたほうがいいのでココに移動
			if(keyOld != -1 && Input.GetAxisRaw ("Vertical") * GameData.VerticalInvert == -1 ){
				int selectMax = 2;
				if(GameData.Difficult >= 2 || debugNowStageNo != -1){
					selectMax = 3;
				}
				if( selectPreNo < selectMax ){
					AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
					selectPreNo++;
				}
			}
			if(keyOld != 1 && Input.GetAxisRaw ("Vertical") * GameData.VerticalInvert == 1 ){
				if( selectPreNo > 1 ){
					AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
					selectPreNo--;
				}
			}
			
			// Stored so the next frame moves the highlight only on a fresh change to ±1.
			keyOld = Input.GetAxisRaw ("Vertical") * GameData.VerticalInvert;
			
			// The menu is closed first. The list is then scanned from the start for the first
			// Label whose text2 matches the chosen label.
			if(keyOldButton==false && Input.GetButtonDown("Fire1")){
				for (int i=0; i<3; i++){
					selectText[i] = string.Empty;
				}
				
				string selectLabelTmp = selectLabel[selectPreNo-1];

				int scriptArrayTmpCount = scriptArray.Count;
				//飛び先のラベルを探す
				for (int i=0; i<scriptArrayTmpCount; i++){
					scriptText = (ScriptText)scriptArray[i];
					string commandText = scriptText.text1;
					string labelTmp = scriptText.text2;
					if(commandText == "Label"){
						if(selectLabelTmp == labelTmp){
							string seName = "SE/A1_19293";
							seClip = Resources.Load (seName, typeof (AudioClip)) as AudioClip;
							AudioSource.PlayClipAtPoint(seClip, transform.position,GameData.SeVolume);
							
							// The jump lands on the Label entry itself. It differs from
							// scriptNoBk, so it is dispatched next frame and the Label handler
							// steps past it.
							scriptNo = i;
							SaveLoadScript.AdvSelectCountLoad();
							print(advSelect[selectLabelTmp]);
							string advSelectNowValue = (string)advSelect[selectLabelTmp];
							// The selection counter is saved only the first time this label is
							// chosen, when its record is still "0".
							if( advSelectNowValue == "0"){
								//まだ取得していないものを取得した場合カウントを増やす
								print("add");
								SaveLoadScript.AdvSelectCountSave();
							}
							//選択値を更新
							advSelect[selectLabelTmp] = "1";

							int nowStageNo = GameData.StageNo;
							if(debugNowStageNo != -1 ){
								nowStageNo = debugNowStageNo;
							}
								
							SaveLoadScript.AdvSelectSave(advSelect, nowStageNo);
							// Once the count is 150 or more, achievement 3 is shown if it has not
							// been earned yet.
							if(GameData.SelectCount >= 150){
								if(GameData.GetTrackRecordFlg(3) == false){
									//実績報告
									print(trackRecordDspScript);
									trackRecordDspScript.SetRecordFlgDsp(3);
								}
							}
							return;
						}
					}
				}
				// With no matching label, the menu is already cleared and scriptNo is unchanged,
				// so the Select entry is not dispatched again.
				print("スクリプトエラー：飛び先のラベルが見つかりません");
			}
			keyOldButton = Input.GetButtonDown("Fire1");
		}
		
	}
}
