/*
 * Saves and loads game progress, options, player identity, time-attack rankings, unlock flags and
 * selection counters as small line-based text files. The files live in a "fairyGameData" folder
 * under the user's application-data directory. Each public save builds a file name, opens it with
 * SaveOpen, and writes one value per line through SaveWriteLine, which encrypts the line with
 * GameData.SaveLoadPassword. Each load checks FileExist, reads all decrypted lines with
 * LoadReadLine, and parses them by position into GameData or out parameters, or falls back to
 * defaults when the file is absent. The line order in each save method is therefore the file
 * format its matching load method depends on.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Text;


//
// SaveLoadクラス
//
public class SaveLoadScript : MonoBehaviour
{
	//ロード 中かどうか
	private static bool nowLoading = false;
	
	//セーブ 中かどうか
	private static bool nowSaving = false;

	//プレイヤーのカメラ操作
	private static ThirdPersonController tpc;
	
	//
	//private メソッド
	//

	//ファイルに保存 オープン
	private static StreamWriter SaveOpen(string fileNm)
	{
		// GetDataDirectory creates the folder if it is absent, so the StreamWriter below never
		// meets a missing directory.
		string fileName = Path.Combine(GetDataDirectory(), fileNm);

		// Passing false overwrites the file, so each save replaces the whole previous content
		// rather than appending to it.
		return new StreamWriter(fileName,	//出力先ファイル
						false,				//追加（true）、上書き（false）
						Encoding.GetEncoding("utf-8"));	//文字コードの指定	
	}//	private static StreamWriter SaveOpen(string fileNm)


	//ファイルに保存 クローズ
	private static void SaveClose(StreamWriter sw)
	{
		// Closing flushes the buffered text, so lines written earlier may not be on disk until
		// this call.
		sw.Close();
	}//	private static void SaveClose(StreamWriter sw)
	
	/// <summary>
	/// Each line is encrypted on its own and written with a line break, which matches LoadReadLine
	/// decrypting one ReadLine at a time.
	/// </summary>
	private static void SaveWriteLine(StreamWriter sw, string text)
	{
		//暗号化
		text = GameData.EncryptString(text,
									GameData.SaveLoadPassword);
										
		sw.WriteLine(text);
	}


	//ファイルを読み込む オープン
	private static StreamReader LoadOpen(string fileNm)
	{
		// Any exception while opening, such as a missing file, is printed and turns into a null
		// return; the public loaders here call FileExist before this.
		try
		{
			string fileName = Path.Combine(GetDataDirectory(), fileNm);
	
			return new StreamReader(fileName,
									Encoding.GetEncoding("utf-8"));
		}


		catch (System.Exception e)//ファイルが見つからない
		{
			MonoBehaviour.print(e.ToString());
		}//catch

		return null;

	}//	private static StreamReader LoadOpen(string fileNm)


	//ファイルを読み込む クローズ
	private static void LoadClose(StreamReader sr)
	{
		sr.Close();
	}


	//1行ずつ読み込んで、ArrayList型で返す
	private static ArrayList LoadReadLine(StreamReader sr)
	{
		ArrayList data = new ArrayList();

		// Peek returns -1 at the end of the stream, so this reads every line until EOF; an empty
		// file yields an empty list.
		while(sr.Peek()>-1)
		{
			//復号して格納する
			data.Add(GameData.DecryptString(sr.ReadLine(),
											GameData.SaveLoadPassword));
		}

		return data;

	}//	private static ArrayList LoadReadLine(StreamReader sr)


	//指定ファイルの存在を確認する
	private static bool FileExist(string fileNm)
	{
		// Resolves the name against the same data folder that SaveOpen and LoadOpen use.
		string fileName = Path.Combine(GetDataDirectory(), fileNm);

		if (File.Exists(fileName))
		{
			return true;
		}

		return false;
	}//	private static bool FileExist(string fileNm)


	//
	//public メソッド
	//

	//タイムアタックのセーブ関数
	public static void SetTimeAttackRecords(ArrayList score, int medalKind)
	{
		//ファイルデータのロード
		int difficult	= GameData.Difficult;
		// Difficulty and stage come from GameData rather than parameters, so they must already
		// describe the stage just played; the file name is built from them the same way as in
		// GetTimeAttackRecords.
		int stageNo		= GameData.StageNo;
		int saveCount	= 0;
		
		//上位3位を格納する配列を宣言
		ArrayList topRecords = new ArrayList();

		string saveFile = string.Empty;

		// 難易度がイージーの場合は何もしない
		if(difficult == 0) return;

		// ファイル情報を設定
		if(difficult == 1)
		{
			// Example: difficulty 1 and stage 3 give "TimeAttackNormal03.dat"; the "00" format
			// pads the stage to two digits.
			saveFile = "TimeAttackNormal" + stageNo.ToString("00") + ".dat";
		}
		if(difficult == 2)
		{
			saveFile = "TimeAttackHard" + stageNo.ToString("00") + ".dat";
		}

		// パフォーマンス表示3つ分のコピーする
		for (int i=0; i<3; i++)
		{
			// Only the first three entries of score are stored, and score must hold at least
			// three, such as the list GetTimeAttackNewRecords rebuilt.
			topRecords.Add(score[i]);
		}

		int newMedalKind = 0;

		// Keeps the larger medal kind, so the stored value never goes down; for example, old 2 and
		// new 1 saves 2.
		if(GameData.OldMedalKind < medalKind)
		{
			newMedalKind = int.Parse(medalKind.ToString());
		}
		else
		{
			newMedalKind = int.Parse(GameData.OldMedalKind.ToString());
		}

		//ファイルに保存
		StreamWriter sw = SaveOpen(saveFile);

		for (int i=0; i<topRecords.Count; i++)
		{
			string str = topRecords[i].ToString();
			
			SaveWriteLine(sw, str);
		}

		// The medal kind is the fourth line, after the three times, and GetTimeAttackRecords reads
		// it back from index 3.
		SaveWriteLine(sw, newMedalKind.ToString());

		SaveClose(sw);
		
	}//	public static void SetTimeAttackRecords(ArrayList score, int medalKind)


	//タイムアタックのロード関数
	public static ArrayList GetTimeAttackRecords(int difficult,
												int stageNo)
	{
		ArrayList datas			= new ArrayList();
		ArrayList returnDatas	= new ArrayList();
		
		//ファイルデータのロード
		string loadFile = string.Empty;

		//難易度がイージーの場合は空を返す
		if(difficult == 0) return returnDatas;

		//ファイル情報を設定
		if(difficult == 1)
		{
			loadFile = "TimeAttackNormal" + stageNo.ToString("00") + ".dat";
		}
		if(difficult == 2)
		{
			loadFile = "TimeAttackHard" + stageNo.ToString("00") + ".dat";
		}

		//ファイル読み込みを行う。
		
		if(FileExist(loadFile))
		{
			StreamReader sr = LoadOpen(loadFile);

			datas = LoadReadLine(sr);
	
			// The first three lines are returned as strings in file order, and line four goes into
			// GameData.OldMedalKind, which SetTimeAttackRecords later compares against.
			returnDatas.Add(datas[0]);
			returnDatas.Add(datas[1]);
			returnDatas.Add(datas[2]);
			GameData.OldMedalKind = int.Parse(datas[3].ToString());

			LoadClose(sr);
		}


		//ファイルが無い場合は初期値を返す
		else
		{
			for(int i = 0;
					i < 3;
					i++)
			{
				// Without a record file, three default time strings of "3600" are returned and the
				// old medal kind is reset to 0.
				returnDatas.Add("3600");
			}

			GameData.OldMedalKind = 0;

		}

		return returnDatas;

	}//	public static ArrayList GetTimeAttackRecords(int difficult, int stageNo)


	//タイムアタックの新記録判定関数
	public static int GetTimeAttackNewRecords(ArrayList score, float time)
	{
		// Rounds the time to a whole number through the "0" format; for example, 75.6 becomes "76"
		// and then 76.
		int arriveTime = int.Parse(time.ToString("0"));

		//データからランキングを作る
		int[] newArray = new int[4];
		// newArray has four slots, so score may hold at most three entries while slot 3 always
		// takes the new time; if score has fewer than three, the unused slots stay 0 and sort to
		// the front.
		int count		= score.Count;
		
		for (int i=0; i<count; i++)
		{
			string str= score[i].ToString();
			
			newArray[i] = int.Parse(str);
		}

		newArray[3] = arriveTime;
		
		// The ascending sort puts the smallest time first, and copying back only count entries
		// drops the largest; for example, scores 60, 80, 90 with new 70 sort to 60, 70, 80, 90,
		// and score becomes 60, 70, 80.
		System.Array.Sort (newArray);
		
		//タイムアタック成績を入れ替える
		score.Clear();

		for (int i=0; i<count; i++)
		{
			// score is rewritten in place and now holds ints, so the caller's list carries the new
			// ranking.
			score.Add(newArray[i]);
		}

		//ベスト3に新規入賞した場合はそのランキングを返す
		int result = -1;
		
		for (int i=0; i<count; i++)
		{
			// Returns the 0-based rank of the first entry equal to the new time, so the example
			// above returns 1, and a tie returns the earlier position; -1 means the new time did
			// not place within count.
			if (newArray[i] == arriveTime) return i;		
		}

		return result;

	}//	public static int GetTimeAttackNewRecords(ArrayList score, float time)


	//ゲームデータフォルダーを返す
	private static string GetDataDirectory()
	{
		string appData = System.Environment.GetFolderPath(
 									System.Environment.SpecialFolder.ApplicationData);

		// Every data file of this class lives in this one folder.
		string retPath =Path.Combine(appData, "fairyGameData");

		System.IO.Directory.CreateDirectory(retPath);
	
		return retPath;

	}//	private static string GetDataDirectory()


	//ATRINストーリーのセーブ関数
	public static void StageSaveScript(int no)
	{
		//保存先
		string savePath	= "Data" + no.ToString() + ".dat";

		MonoBehaviour.print(("GameData.StageNo " + GameData.StageNo.ToString()));

		//保存処理
		StreamWriter sw = SaveOpen(savePath);
	
		string data		= string.Empty;

		//現在のステージナンバー
		data			= GameData.StageNo.ToString();
		SaveWriteLine(sw, data);
	
		//難易度
		data			= GameData.Difficult.ToString(); 
		SaveWriteLine(sw, data);

		//ゲーム全体のプレイヤー死亡数
		data			= GameData.AllStageDeadNum.ToString();
		SaveWriteLine(sw, data);

		//ゲーム総合時間
		data			= (Time.time
						- GameData.GamePlayTimeStart
						+ GameData.GamePlayTimeTotal).ToString();
		
		// The saved total is the play time since GameData.GamePlayTimeStart plus the accumulated
		// GamePlayTimeTotal; for example, Time.time 500, start 200 and total 1000 write 1300.
		SaveWriteLine(sw, data);

		//ファイルクローズ
		SaveClose(sw);
		
	}//	public static void StageSaveScript(int no)

	
	//ATRINストーリーのロード関数
	public static bool StageData(int no,
								ref int stageNo,
								ref int difficult,
								ref int allStageDeadNum,
								ref float gamePlayTimeTotal)
	{
		//保存先
		string loadPath	= "Data" + no.ToString() + ".dat";
		
		// The line order matches StageSaveScript: stage, difficulty, death count, total time. The
		// ref values are assigned only when the file exists, so on a false return the caller's
		// values stay as they were.
		if(FileExist(loadPath))
		{
			//ファイルオープン
			StreamReader sr = LoadOpen(loadPath);
			
			ArrayList data = new ArrayList();
	
			//保存データを読み込む
			data = LoadReadLine(sr);
	
			//データを割り当てる
			stageNo				= int.Parse(data[0].ToString());
			difficult			= int.Parse(data[1].ToString());
			allStageDeadNum 	= int.Parse(data[2].ToString());
			gamePlayTimeTotal 	= float.Parse(data[3].ToString());
	
			//ファイルクローズ
			LoadClose(sr);
			
			return true;
		}//if(FileExist(loadPath))
		

		return false;
		
	}//	public static bool StageData(int no, ref int stageNo, ref int difficult, ref int allStageDeadNum, ref float gamePlayTimeTotal)


	//オプションのセーブ関数
	public static void OptionSave()
	{
		//保存先
		string savePath	= "Config.dat";
		
		//保存処理
		StreamWriter sw = SaveOpen(savePath);
		
		string data		= string.Empty;
		
		//タイムの表示を変更

		data			= GameData.TimeDisplay.ToString();
		// This order is the Config.dat format that OptionLoad reads by index.
		SaveWriteLine(sw, data);

		//ゲーム音量
		data			= GameData.BgmVolume.ToString();
		SaveWriteLine(sw, data);

		//効果音音量
		data			= GameData.SeVolume.ToString();
		SaveWriteLine(sw, data);

		//カメラX方向
		data			= GameData.HorizontalInvert.ToString();
		SaveWriteLine(sw, data);

		//カメラY方向
		data			= GameData.VerticalInvert.ToString();
		SaveWriteLine(sw, data);

		//ファイルクローズ
		SaveClose(sw);
		
	}//	public static void OptionSave()

	
	//オプションのロード関数
	public static void OptionLoad()
	{
		//保存先
		string loadPath	= "Config.dat";
				
		// ファイルが存在にした場合
		if(FileExist(loadPath))
		{
			//ファイルオープン
			StreamReader sr = LoadOpen(loadPath);
			
			ArrayList data = new ArrayList();
		
			//保存データを読み込む
			data = LoadReadLine(sr);

			//計算を行って配置し直す
			GameData.TimeDisplay	= bool.Parse(data[0].ToString());
			GameData.BgmVolume		= float.Parse(data[1].ToString());
			GameData.SeVolume		= float.Parse(data[2].ToString());
			// The count checks let a file with only three or four lines load, and the invert
			// settings it lacks keep their current GameData values.
			if( data.Count >= 4 )
			{
				GameData.HorizontalInvert = int.Parse(data[3].ToString());
			}
			if( data.Count >= 5 )
			{
				GameData.VerticalInvert = int.Parse(data[4].ToString());
			}
	
			//ファイルクローズ
			LoadClose(sr);
			
		}//	if(FileExist(loadPath))
		
		// ファイルが存在しない場合
		else
		{
			// 初期化する
			GameData.Initialize();
		}
		
		// カメラの座標を再設定
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// This runs after either branch so the player's ThirdPersonController takes the invert
		// settings. When no object is tagged Player, nothing is applied, and the controller is
		// cached in the static tpc field.
		if( player != null )
		{
			tpc = player.GetComponent<ThirdPersonController>();
			tpc.horizontalInvert = GameData.HorizontalInvert;
			tpc.verticalInvert = GameData.VerticalInvert;
		}
		
	}//	public static void OptionLoad()


	//プレイヤーキーの保存をする
	public static void UniqueKeySave()
	{
		//保存先
		string savePath	= "playerKey.dat";
		
		//保存処理
		StreamWriter sw = SaveOpen(savePath);
		
		string data		= string.Empty;
		
		//プレイヤーキー
		data			= GameData.UniqueKey;
		// UniqueKey is the first line and Name the second, and UniqueKeyLoad treats the name as
		// optional.
		SaveWriteLine(sw, data);

		//プレイヤーネーム
		data			= GameData.Name;
		SaveWriteLine(sw, data);

		//ファイルクローズ
		SaveClose(sw);
		
	}//	public static void UniqueKeySave()
	
	
	//プレイヤーキーの読み込みをする
	public static bool UniqueKeyLoad()
	{
		//保存先
		string loadPath	= "playerKey.dat";
				
		// ファイルが存在にした場合
		if(FileExist(loadPath))
		{
			//ファイルオープン
			StreamReader sr = LoadOpen(loadPath);
			
			ArrayList data = new ArrayList();
		
			//保存データを読み込む
			data = LoadReadLine(sr);

			//データの登録
			GameData.UniqueKey		= data[0].ToString();

			// A one-line file sets only the key and leaves GameData.Name unchanged.
			if( data.Count >= 2 )
			{
				GameData.Name		= data[1].ToString();
			}

			//ファイルクローズ
			LoadClose(sr);
			
			// Returns true whenever the file exists, whether or not a name line was present.
			return true;
		
		}//	if(FileExist(loadPath))


		return false;
		
	}//	public static bool UniqueKeyLoad()


	//軌跡の解放を行う関数
	public static void TrackRecordLoad()
	{
		// Checks flag files TrackRecord00 to TrackRecord09; whether each file exists decides if
		// GameData.AddTrackRecordFlg or GameData.GetTrackRecordFlg is called for that index.
		for(int i=0; i<10; i++)
		{
			//軌跡解放フラグファイル
			string fName = "TrackRecord" + i.ToString("00") + ".dat";
		
			if(FileExist(fName))
			{
				StreamReader sr = LoadOpen(fName);
			
				ArrayList data = new ArrayList();
			
				//保存データを読み込む
				data = LoadReadLine(sr);
			
				bool trackFlg = bool.Parse(data[0].ToString());
			
				//保存情報をゲームデータに格納
				GameData.AddTrackRecordFlg(i);
			
				//ファイルクローズ
				LoadClose(sr);
			}
			else
			{
				//ファイルが無ければ、解放しない情報を格納
				GameData.GetTrackRecordFlg(i);
			}
		}
	}//	public static void TrackRecordLoad()


	// 指定した軌跡フラグをオンにする
	public static void TrackRecordTrueSave(int index)
	{
		//保存先
		string savePath	= "TrackRecord" + index.ToString("00") + ".dat";
		
		//保存処理
		StreamWriter sw = SaveOpen(savePath);
		string data		= string.Empty;
		
		// bool.Parse in TrackRecordLoad reads this literal back from the first line.
		data			= "true";
		SaveWriteLine(sw, data);

		//ファイルクローズ
		SaveClose(sw);
	}//	public static void TrackRecordTrueSave(int index)


	//プレイヤー全体の戦績
	public static void PlayerRecordLoad()
	{
		string fName = "PlayerRecord.dat";
		
		//ファイルを読み込む
		if(FileExist(fName))
		{
			StreamReader sr = LoadOpen(fName);

			ArrayList data = new ArrayList();

			//保存データを読み込む
			data = LoadReadLine(sr);

			// Each value is optional by position, so a shorter file loads with the remaining
			// totals set to 0; the order matches PlayerRecordSave.
			int dataCount = data.Count;

			//クリア時間
			if(dataCount >= 1)
			{
				string	getData	= data[0].ToString();
				float	time	= float.Parse(getData);	
				GameData.GameRecordTime = time;
			}
			else
			{
				GameData.GameRecordTime = 0.0f;
			}

			//被ミス回数
			if(dataCount >= 2)
			{
				int		dead	= int.Parse(data[1].ToString());
				GameData.GameRecordDead = dead;
			}
			else
			{
				GameData.GameRecordDead = 0;
			}

			//メイドフェアリー被ミス回数
			if(dataCount >= 3)
			{
				int		maid	= int.Parse(data[2].ToString());
				GameData.GameMaidFairyNum = maid;
			}
			else
			{
				GameData.GameMaidFairyNum = 0;
			}

			//蒼巌神被ミス回数
			if(dataCount >= 4)
			{
				int		kedama	= int.Parse(data[3].ToString());
				GameData.GameKedamaNum = kedama;
			}
			else
			{
				GameData.GameKedamaNum = 0;
			}

			//者巌神被ミス回数
			if(dataCount >= 5)
			{
				int		bigKedama	= int.Parse(data[4].ToString());
				GameData.GameBigKedamaNum = bigKedama;
			}
			else
			{
				GameData.GameBigKedamaNum = 0;
			}

			//フランドール被ミス回数
			if(dataCount >= 6)
			{
				int		frandre	= int.Parse(data[5].ToString());
				GameData.GameFrandreNum = frandre;
			}
			else
			{
				GameData.GameFrandreNum = 0;
			}

			//メダル　プラチナ
			if(dataCount >= 7)
			{
				int		dt	= int.Parse(data[6].ToString());
				GameData.PlatinumMedal = dt;
			}
			else
			{
				GameData.PlatinumMedal = 0;
			}
			//メダル　ゴールド
			
			if(dataCount >= 8)
			{
				int		gold	= int.Parse(data[7].ToString());
				GameData.GoldMedal = gold;
			}
			else
			{
				GameData.GoldMedal = 0;
			}

			//メダル　シルバー
			if(dataCount >= 9)
			{
				int		silver	= int.Parse(data[8].ToString());
				GameData.SilverMedal = silver;
			}
			else
			{
				GameData.SilverMedal = 0;
			}

			//メダル　ブロンズ
			if(dataCount >= 10)
			{
				int		bronze	= int.Parse(data[9].ToString());
				GameData.BronzeMedal = bronze;
			}
			else
			{
				GameData.BronzeMedal = 0;
			}

			//ファイルクローズ
			LoadClose(sr);
		}
		else
		{
			GameData.GameRecordTime		= 0.0f;
			GameData.GameRecordDead		= 0;
			GameData.GameMaidFairyNum 	= 0;
			GameData.GameKedamaNum 		= 0;
			GameData.GameBigKedamaNum	= 0;
			GameData.GameFrandreNum		= 0;
			GameData.PlatinumMedal 		= 0;
			GameData.GoldMedal 			= 0;
			GameData.SilverMedal 		= 0;
			GameData.BronzeMedal 		= 0;
		}
	}//	public static void PlayerRecordLoad()


	//プレイヤー全体の戦績
	public static void PlayerRecordSave()
	{
		string fName = "PlayerRecord.dat";

		//保存処理
		StreamWriter sw = SaveOpen(fName);

		//クリア時間

		float newRecordTime = GameData.GameRecordTime + Time.time;
		// Adds Time.time to the loaded total and rounds to a whole number before saving; for
		// example, 1200 plus 345.7 gives "1546".
		string recordTime = newRecordTime.ToString("0");
		SaveWriteLine(sw, recordTime);

		//被ミス回数
		int newDead = GameData.GameRecordDead + GameData.GameRecordDeadPlus;
		// Each count written is the loaded total plus its session ...Plus counter; the GameData
		// totals themselves are not updated here, and PlayerRecordLoad is what brings the new
		// totals back.
		SaveWriteLine(sw, newDead.ToString());

		//メイドフェアリー被ミス回数
		int newMaid = GameData.GameMaidFairyNum + GameData.GameMaidFairyNumPlus;
		SaveWriteLine(sw, newMaid.ToString());

		//蒼厳進
		int newKedama = GameData.GameKedamaNum + GameData.GameKedamaNumPlus;
		SaveWriteLine(sw, newKedama.ToString());

		//者厳信
		int newBigKedama = GameData.GameBigKedamaNum + GameData.GameBigKedamaNumPlus;
		SaveWriteLine(sw, newBigKedama.ToString());

		//フランドール死亡回数
		int newFrandre = GameData.GameFrandreNum + GameData.GameFrandreNumPlus;
		SaveWriteLine(sw, newFrandre.ToString());

		//PLATINUM MEDAL
		int newPt = GameData.PlatinumMedal + GameData.PlatinumMedalPlus;
		SaveWriteLine(sw, newPt.ToString());

		//GOLD MEDAL
		int newGold = GameData.GoldMedal + GameData.GoldMedalPlus;
		SaveWriteLine(sw, newGold.ToString());

		//SILVER MEDAL
		int newSilver = GameData.SilverMedal + GameData.SilverMedalPlus;
		SaveWriteLine(sw, newSilver.ToString());

		//BRONZE MEDAL
		int newBronze = GameData.BronzeMedal + GameData.BronzeMedalPlus;
		SaveWriteLine(sw, newBronze.ToString());

		//ファイルクローズ
		SaveClose(sw);
	}//	public static void PlayerRecordSave()


	//Advセレクト回数のデータ読み込み
	public static void AdvSelectCountLoad()
	{
		//セーブファイルのパス
		string fName = "AdvSelectCount.dat";

		//ファイルを読み込む
		if(FileExist(fName))
		{
			// Each line is parsed into GameData.SelectCount in turn, so the last line decides the
			// value, and an empty file leaves SelectCount unchanged.
			StreamReader sr = LoadOpen(fName);

			ArrayList datas = new ArrayList();

			//保存データを読み込む
			datas = LoadReadLine(sr);

			//回数を取得する
			foreach (string data in datas)
			{
				// 数値に直す
				GameData.SelectCount = int.Parse(data);
			}

			//ファイルクローズ
			LoadClose(sr);
		}
		else
		{
			GameData.SelectCount = 0;
		}

	}//	public static void AdvSelectCountLoad()


	//Advセレクト回数のデータ書き込み
	public static void AdvSelectCountSave()
	{
		//セーブファイルのパス
		string savePath	= "AdvSelectCount.dat";

		// 呼び出し回数を増やす
		GameData.SelectCount++;

		//保存処理
		StreamWriter sw = SaveOpen(savePath);
		// SelectCount was incremented before this line, so each call both counts one more
		// selection and persists it.
		string data		= string.Empty;
		
		data			= GameData.SelectCount.ToString();
		SaveWriteLine(sw, data);

		//ファイルクローズ
		SaveClose(sw);

	}//	public static void AdvSelectCountSave()


	//Advセレクトのセーブ関数
	public static void AdvSelectSave(Hashtable ht,
									int stageNo)
	{
		//セーブファイルのパス
		string fName = "AdvSelect" + stageNo.ToString("00") + ".dat";

		// Keys are formed as stageNo + "-" + n; for example, stage 2 gives "2-1", "2-2" and "2-3",
		// and each value is cast to string.
		string str1 = (string)ht[stageNo + "-" + 1];
		string str2 = (string)ht[stageNo + "-" + 2];
		string str3 = (string)ht[stageNo + "-" + 3];

		//保存処理
		StreamWriter sw = SaveOpen(fName);

		//ステージ1-1
		SaveWriteLine(sw, str1.ToString());

		//ステージ1-2
		SaveWriteLine(sw, str2.ToString());

		//ステージ1-3
		SaveWriteLine(sw, str3.ToString());

		//ファイルクローズ
		SaveClose(sw);

	}//	public static void AdvSelectSave(Hashtable ht, int stageNo)


	//Advセレクトのロード関数
	public static Hashtable AdvSelectLoad(int stageNo)
	{
		Hashtable retHash = new Hashtable();
		
		//セーブファイルのパス
		string fName = "AdvSelect" + stageNo.ToString("00") + ".dat";

		//ファイルを読み込む
		if(FileExist(fName))
		{
			//ステージ情報初期化
			retHash[stageNo.ToString() + "-1"] = "0";
			// The "0" defaults are set first, so a file with fewer than three lines still yields
			// all three keys, while extra lines add keys beyond "-3".
			retHash[stageNo.ToString() + "-2"] = "0";
			retHash[stageNo.ToString() + "-3"] = "0";

			StreamReader sr = LoadOpen(fName);

			ArrayList datas = new ArrayList();

			//保存データを読み込む
			datas = LoadReadLine(sr);

			//ステージ情報を登録
			int index = 1;
			foreach (string data in datas)
			{
				// index starts at 1, so line one maps to "N-1", which matches the keys
				// AdvSelectSave reads.
				retHash[stageNo + "-" + index] = data;

				index++;
			}

			//ファイルクローズ
			LoadClose(sr);
		}
		else
		{
			retHash[stageNo.ToString() + "-1"] = "0";
			retHash[stageNo.ToString() + "-2"] = "0";
			retHash[stageNo.ToString() + "-3"] = "0";

		}

		// The returned table always holds at least the three keys for stageNo.
		return retHash;

	}//	public static Hashtable AdvSelectLoad(int stageNo)


	//ロード中
	public static bool NowLoding
	{
		// No method of this class sets these flags; they are read and written only through these
		// static properties.
		get {return nowLoading;}
		set {nowLoading = value;}
	}
	
	//セーブ中
	public static bool NowSaving
	{
		get {return nowSaving;}
		set {nowSaving = value;}
	}

}
