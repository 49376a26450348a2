/*
 * Freezes game time when a stage is cleared, may post the rounded clear time to an online ranking,
 * shows the result, and moves to the next scene on a Fire1 press. Start decides whether to post
 * and starts the PostScore0 coroutine. That coroutine moves onlineState to 1 while connecting,
 * then to 2 when a ranking arrives or to 3 when it finishes without one. OnGUI draws from
 * onlineState, gameScore, retScore and rank. Update leaves the scene only in states 2 or 3. Start
 * sets Time.timeScale to zero and OnDestroy restores it to one, so the two must stay paired.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

public class GamePause : MonoBehaviour
{
	public GUISkin skin;

	AudioClip	seClip;
	Texture2D	texScreen;

	int			gameScore;
	int			rank;
	int			retScore;
	int			onlineState;
	bool		enterFlg	= false;
	string		secretKey	= string.Empty;
	string		getStatusUrl= string.Empty;
	string		PostScoreUrl= string.Empty;
	string		WindowTitel = string.Empty;
	
	void Start ()
	{
		SaveLoadScript.OptionLoad ();
		SaveLoadScript.UniqueKeyLoad ();
		
		secretKey	  =GameData.SecretKey;
		getStatusUrl=GameData.GetStatusUrl;
		PostScoreUrl=GameData.postScoreUrl;
		
		GameObject	Obj = GameObject.FindWithTag ("Player");
		PlayerScript item = Obj.GetComponent<PlayerScript>();
		
		string oFilename;
		oFilename = "SE/A1_19293";
		seClip	  = Resources.Load (oFilename, typeof(AudioClip)) as AudioClip;
		
		oFilename = "blackScreen";
		oFilename = "Background/" + oFilename;
		texScreen	  = Resources.Load (oFilename, typeof(Texture2D)) as Texture2D;
			
		if(GameData.ClearTime >= 3600.0f) {
			onlineState = 3;
		}
		
		// Posting needs a time under an hour, a nonzero difficulty and at least 10 hit points left
		// on the Player; otherwise state 3 lets the player continue at once.
		if(GameData.ClearTime < 3600.0f
			&& GameData.Difficult > 0 && item.HitPoint >= 10){
			// Rounds the clear time to whole seconds through a string, e.g. 75.6 becomes "76" and
			// then 76.
			gameScore = int.Parse (GameData.ClearTime.ToString ("0"));
			int stage=GameData.StageNo;
			StartCoroutine(PostScore0(this.name,gameScore,GameData.Difficult,stage));
		}else{
			onlineState = 3;	
		}
		Time.timeScale = 0.0f;
	}
	
	void OnDestroy()
	{
		Time.timeScale = 1.0f;
	}
	
	void Update ()
	{
		// Sets enterFlg only on the frame Fire1 goes from up to down, using
		// GameData.OldButtonFire1, so a held press does not count.
		if (GameData.OldButtonFire1 != true && Input.GetButton ("Fire1") == true) {
			enterFlg = true;
		}
		GameData.OldButtonFire1 = Input.GetButton ("Fire1");
		
		// enterFlg is never cleared, so a press made while connecting still loads the next scene
		// as soon as the state reaches 2 or 3.
		if(enterFlg == true){
			if(onlineState == 2 || onlineState == 3){
				AudioSource.PlayClipAtPoint (seClip, transform.position,GameData.SeVolume);
				
				if(GameData.TimeAttackModeFlg == false) {
					Application.LoadLevel("Adventure");
				}else{
					Application.LoadLevel("PlayerRecord");
				}
			}
		}
	}
	
	IEnumerator PostScore0(string name,int score,int difficult,int stage)
	{
		if(GameData.OnlineMode) {
			onlineState = 1;
			string _name	= GameData.Name;
			int    _score	= score;
			// The first hash covers the score text followed by the unique key and the secret key.
			// The second covers the difficulty and stage digits, e.g. 1 and 3 give "13".
			string hash = Md5Sum(_score+GameData.UniqueKey+secretKey).ToLower();
			string hash2 = Md5Sum(difficult.ToString()+stage.ToString()).ToLower();
			
			print (hash);
			
			//渡す変数を作り
			WWWForm form = new WWWForm();
			//そこに値を書く
			form.AddField("name",_name);
			form.AddField("difficult",difficult);
			form.AddField("stage",stage);
			form.AddField("score",_score);
			form.AddField("uniqueKey",GameData.UniqueKey);
			form.AddField("hash", hash);
			form.AddField("hash2", hash2);
			form.AddField("version", GameData.Version);
			//渡す！
			print (PostScoreUrl);
			WWW www = new WWW(PostScoreUrl, form);
			WindowTitel = "Wait";
			//サーバーからの返答を待つ
			yield return www;
			if (www.error == null){
				// An empty reply with no error is treated as a failed post.
				if (www.text == string.Empty)
				{
					print("There was an error posting the high score: " + www.error);
					WindowTitel = "There was an error posting the high score";
					onlineState = 3;
				}else {
					//戻り値のチェック
					print(www.text);
					
					// The reply is comma-separated. Field 0 is stored as GameData.NewVersion. When
					// GameData.OnlineState() then returns 0, field 1 is the rank and field 2 the
					// ranking time.
					string[] retArray = www.text.Split(',');
					
					GameData.NewVersion = retArray[0].ToString().Trim();
					print(GameData.OnlineState());

					if(GameData.OnlineState()==0)
					{
						retScore = int.Parse(retArray[2]);
						rank     = int.Parse(retArray[1]);
						print ("aaaa");
					
						onlineState = 2;
					}else{
						onlineState = 3;
					}
				}
			}else{
				onlineState = 3;
			}
		}else{
			onlineState = 3;	
		}
	}
	
	
		
	/// <summary>
	/// Hashes the ASCII bytes of input with MD5 and returns 32 uppercase hex characters, two per
	/// byte; the caller lowercases the result before sending.
	/// </summary>
	public string Md5Sum(string input)
	{
		MD5 md5Hasher = MD5.Create();
		byte[] data = Encoding.ASCII.GetBytes(input);
		byte[] hash = md5Hasher.ComputeHash(data);
		// Create a new Stringbuilder to collect the bytes
		// and create a string.
		StringBuilder sBuilder = new StringBuilder();
		
		// Loop through each byte of the hashed data 
		// and format each one as a hexadecimal string.
		for (int i = 0; i < hash.Length; i++)
		{
			sBuilder.Append(hash[i].ToString("X2"));
		}
		// Return the hexadecimal string.
		return sBuilder.ToString();
	
	}
		
	void OnGUI()
	{
		GUI.skin=skin;
	    // Scales a 1024x768 layout to the screen, e.g. at 2048x1536 every rect is drawn twice as
	    // large.
	    GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(Screen.width/1024.0f,Screen.height/768.0f,1));
		
		if (onlineState == 1) {
			// Each label is drawn in black one pixel down and right, then in white on top, giving
			// a shadow.
			GUI.color = Color.black;
			GUI.Label (new Rect (351, 21, 700, 40), "オンライン接続中・・・");
			
			GUI.color = Color.white;
			GUI.Label (new Rect (350, 20, 700, 40), "オンライン接続中・・・");
		}

		// A clear time that rounds to 0 shows no result panel.
		if(gameScore != 0 && onlineState == 2) {
			int hh	= 0;
			int mm	= 0;
			int ss	= 0;
			string gameTime = GameData.GetHHMMSS(1,gameScore,ref hh,ref mm,ref ss);
			hh	= 0;
			mm	= 0;
			ss	= 0;
			GUI.DrawTexture(new Rect(40,40,700,210),texScreen);
			
			
			string retTime = GameData.GetHHMMSS(1,retScore,ref hh,ref mm,ref ss);
			
			GUI.color = Color.black;

			GUI.Label (new Rect (401, 141, 700, 40), "こんかい：" + gameTime);
			// A lower time is better: if this run beats the returned ranking time, the new-record
			// label replaces the ranking time.
			if(gameScore >= retScore){
				GUI.Label (new Rect (51, 141, 700, 40), "ランキング：" + retTime);
			}
			if (gameScore < retScore) {
				GUI.Label (new Rect (251, 201, 700, 40), "記録更新！");
			}
			GUI.color = Color.white;
			
			if(gameScore >= retScore){
				GUI.Label (new Rect (50, 140, 700, 40), "ランキング：" + retTime);
			}

			GUI.Label (new Rect (400, 140, 700, 40), "こんかい：" + gameTime);

			if (gameScore < retScore) {
				GUI.Label (new Rect (250, 200, 700, 40), "記録更新！");
			}
				
			// The rank block shows only for a nonzero rank; GUI.depth is raised for it and reset
			// to 0 afterward.
			if(rank != 0){
					
				GUI.depth	= 5;
					
				string modeStr = string.Empty;


					
				// Difficulties other than 1 and 2 leave the mode label empty.
				if(GameData.Difficult == 1) {
					modeStr = "Normal";
				}
					
				if(GameData.Difficult == 2) {
					modeStr = "Hard";
				}
					
				GUI.color = Color.black;
				GUI.Label (new Rect (51, 51, 700, 40), "プラチナメダルオンラインランキング");
				GUI.Label (new Rect (91, 111, 700, 40), rank.ToString().PadLeft(6) + " 位");
					
				GUI.Label (new Rect (71, 81, 700, 40), modeStr);
					
				GUI.Label (new Rect (301, 81, 700, 40), "ステージ：" + GameData.StageNo.ToString ("00"));

					
				GUI.color = Color.white;
				GUI.Label (new Rect (50, 50, 700, 40), "プラチナメダルオンラインランキング");
				GUI.Label (new Rect (90, 110, 700, 40), rank.ToString().PadLeft(6) + " 位");
					
				GUI.Label (new Rect (70, 80, 700, 40), modeStr);
					
				GUI.Label (new Rect (300, 80, 700, 40), "ステージ：" + GameData.StageNo.ToString ("00"));
					
				GUI.depth	= 0;
			}
		}
	}
}
