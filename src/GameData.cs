/*
 * Static state shared by every scene: options, the current run's progress, record totals with this
 * run's increments, achievement flags and the online settings. AllStageStartInitialize resets a
 * whole run and StageStartInitialize resets one stage, so the counters that span stages survive
 * between stages. EncryptString and DecryptString derive the same AES key from a password, and the
 * random IV travels in front of the ciphertext inside one Base64 string. Achievements keep a flag
 * array plus a pool of indices waiting to be shown. Online mode depends only on the
 * RANKING_SERVER_URL environment variable, and when it is unset every server URL is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// ゲーム全体で共有するデータ（オプション、進行状況、戦績、実績、オンライン設定）
/// </summary>
public static class GameData
{
	// 難易度の定数（Difficult と比べる int）
	public static class eDifficult
	{
		/// <summary>
		/// STEP is the only difficulty constant here.
		/// </summary>
		public const int STEP = 0;
	}

	// バージョンと暗号キー
	public const string Version = "1.00";
	public const string SaveLoadPassword = "fairyGameData";
	public const string SecretKey = "fairyGameRanking";

	// 最後のステージ
	public const int LimitStage = 50;

	// オンラインランキングのサーバー（環境変数 RANKING_SERVER_URL）
	private static string serverUrl { get { return System.Environment.GetEnvironmentVariable("RANKING_SERVER_URL") ?? string.Empty; } }
	/// <summary>
	/// The game is online only when the variable is set to a non-empty value.
	/// </summary>
	public static bool OnlineMode { get { return serverUrl != string.Empty; } }
	public static string GetStatusUrl { get { return ServerUrl("status"); } }
	public static string postScoreUrl { get { return ServerUrl("postscore"); } }
	public static string GetHighscoreUrl { get { return ServerUrl("highscore"); } }
	public static string GetAllRankUrl { get { return ServerUrl("allrank"); } }
	/// <summary>
	/// NewVersion and NewVersionChkFlg are filled in by GetStatus after a successful reply.
	/// </summary>
	public static string NewVersion = string.Empty;
	public static bool NewVersionChkFlg;

	// オプション
	public static bool TimeDisplay;
	public static bool FpsDisplay;
	public static float BgmVolume;
	public static float SeVolume;
	public static int HorizontalInvert = 1;
	public static int VerticalInvert = 1;

	// プレイヤー
	public static string Name = string.Empty;
	public static string UniqueKey = string.Empty;

	// 進行状況
	public static int StageNo;
	public static int Difficult;
	public static int TitleIndex;
	public static int StageDeadNum;
	public static int AllStageDeadNum;
	public static int SelectCount;
	public static int OldMedalKind;
	public static float ClearTime;
	public static float GamePlayTimeStart;
	public static float GamePlayTimeTotal;
	public static bool TimeAttackModeFlg;

	// ボタンの前回の状態
	public static bool OldButtonFire1;
	public static bool OldButtonFire2;
	public static bool OldButtonFire3;

	// 戦績（保存済みの値と、今回のプレイで増えた分）
	public static float GameRecordTime;
	/// <summary>
	/// Each pair holds the stored total and the amount added during the current play.
	/// </summary>
	public static int GameRecordDead, GameRecordDeadPlus;
	public static int GameMaidFairyNum, GameMaidFairyNumPlus;
	public static int GameKedamaNum, GameKedamaNumPlus;
	public static int GameBigKedamaNum, GameBigKedamaNumPlus;
	public static int GameFrandreNum, GameFrandreNumPlus;
	public static int PlatinumMedal, PlatinumMedalPlus;
	public static int GoldMedal, GoldMedalPlus;
	public static int SilverMedal, SilverMedalPlus;
	public static int BronzeMedal, BronzeMedalPlus;

	// 実績
	public static int TrackRecordDspState;
	/// <summary>
	/// There are ten flags but only six names and texts. The text getters check the text array's
	/// length, while the flag getter and setter index the ten flags directly.
	/// </summary>
	private static readonly bool[] trackRecordFlg = new bool[10];
	private static readonly List<int> trackRecordPool = new List<int>();
	private static readonly string[] trackRecordName = {
		"ノーマルクリア", "ハードクリア", "妹様に勝利", "選択の達人", "妹様と遭遇", "七転び八起き" };
	private static readonly string[] trackRecord1 = {
		"ノーマルをクリアした", "ハードをクリアした", "フランドールに勝った",
		"はじめての選択肢を150回選んだ", "フランドールに見つかった", "ひとつのステージで20回休んだ" };
	private static readonly string[] trackRecord2 = {
		"ハードが選べるようになった", "すべての試練を乗りこえた", "遊び相手になってあげた",
		"いろいろな道をたどった", "ここにいたのね、遊ぼうよ", "あきらめない心" };
	private const string trackRecordHidden = "？？？？？";

	//オプションの初期値
	public static void Initialize()
	{
		TimeDisplay = false;
		FpsDisplay = false;
		BgmVolume = 0.25f;
		SeVolume = 0.5f;
		HorizontalInvert = 1;
		VerticalInvert = 1;
	}

	//はじめから
	public static void AllStageStartInitialize()
	{
		StageNo = 0;
		StageDeadNum = 0;
		AllStageDeadNum = 0;
		ClearTime = 0.0f;
		TimeAttackModeFlg = false;
		// The start of play is stamped with Time.time so that total play time can be measured from
		// it.
		GamePlayTimeStart = Time.time;
		GamePlayTimeTotal = 0.0f;
	}

	//ステージ開始
	public static void StageStartInitialize()
	{
		// Only the per-stage counters are cleared; StageNo and AllStageDeadNum carry over.
		StageDeadNum = 0;
		ClearTime = 0.0f;
	}

	//プロローグの後、最初のステージへ
	public static void GameStart()
	{
		// StageNo must be set before the load so that StageInitialize starts at stage 1.
		StageNo = 1;
		Application.LoadLevel("StageInitialize");
	}

	//難易度の名前
	public static string DifficultName(int difficult)
	{
		switch(difficult)
		{
		case 0: return "Easy";
		case 1: return "Normal";
		case 2: return "Hard";
		}
		// Any value other than 0, 1 or 2 gives an empty name.
		return string.Empty;
	}

	// 秒を時・分・秒に分ける。mode 0 は時間と分、1 は分と秒、2 は時・分・秒
	public static string GetHHMMSS(int mode, int seconds, ref int hh, ref int mm, ref int ss)
	{
		// For example, 3725 seconds gives hh = 1, mm = 2 and ss = 5. Mode 0 prints "1時間02分", mode
		// 1 prints "62分05秒" because it counts total minutes with the hours folded in, and mode 2
		// prints "1時間02分05秒".
		hh = seconds / 3600;
		mm = seconds / 60 % 60;
		ss = seconds % 60;
		switch(mode)
		{
		case 0: return hh + "時間" + mm.ToString("00") + "分";
		case 1: return (seconds / 60).ToString("00") + "分" + ss.ToString("00") + "秒";
		default: return hh + "時間" + mm.ToString("00") + "分" + ss.ToString("00") + "秒";
		}
	}

	// 暗号化（AES、パスワードから鍵を作る。1行を Base64 の1行にする）
	public static string EncryptString(string text, string password)
	{
		using(Aes aes = CreateAes(password))
		{
			// A fresh IV is generated on each call, so the same text encrypts differently every
			// time. The IV is stored in front of the ciphertext so that DecryptString can recover
			// it.
			aes.GenerateIV();
			byte[] data = Encoding.UTF8.GetBytes(text);
			byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
			byte[] all = new byte[aes.IV.Length + cipher.Length];
			aes.IV.CopyTo(all, 0);
			cipher.CopyTo(all, aes.IV.Length);
			return System.Convert.ToBase64String(all);
		}
	}

	// 復号
	public static string DecryptString(string text, string password)
	{
		byte[] all = System.Convert.FromBase64String(text);
		using(Aes aes = CreateAes(password))
		{
			// A new Aes instance already holds a block-sized IV of 16 bytes, so its length tells
			// how many leading bytes to read back.
			byte[] iv = new byte[aes.IV.Length];
			System.Array.Copy(all, iv, iv.Length);
			aes.IV = iv;
			byte[] plain = aes.CreateDecryptor().TransformFinalBlock(all, iv.Length, all.Length - iv.Length);
			return Encoding.UTF8.GetString(plain);
		}
	}

	private static Aes CreateAes(string password)
	{
		Aes aes = Aes.Create();
		// PBKDF2 with SHA-256, a fixed salt and 1000 iterations yields a 32-byte AES-256 key. The
		// same password always gives the same key, which is what lets DecryptString undo
		// EncryptString.
		aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes("fairyGameSalt"), 1000, HashAlgorithmName.SHA256, 32);
		return aes;
	}

	// 実績
	public static bool GetTrackRecordFlg(int index)
	{
		return trackRecordFlg[index];
	}

	public static void AddTrackRecordFlg(int index)
	{
		trackRecordFlg[index] = true;
	}

	public static string GetTrackRecordName(int index)
	{
		return index < trackRecordName.Length ? trackRecordName[index] : string.Empty;
	}

	public static string GetTrackRecord1(int index)
	{
		if(index >= trackRecord1.Length) return string.Empty;
		return trackRecordFlg[index] ? trackRecord1[index] : trackRecordHidden;
	}

	public static string GetTrackRecord2(int index)
	{
		if(index >= trackRecord2.Length) return string.Empty;
		return trackRecordFlg[index] ? trackRecord2[index] : trackRecordHidden;
	}

	// 表示待ちの実績
	public static void AddTrackRecordPool(int index)
	{
		// Indices are queued in the order they are added, and duplicates are kept.
		trackRecordPool.Add(index);
	}

	public static void DelTrackRecordPool(int index)
	{
		// An out-of-range index is ignored. Removing an entry shifts later ones down, so the pool
		// drains by removing index 0 repeatedly.
		if(index < trackRecordPool.Count) trackRecordPool.RemoveAt(index);
	}

	public static int GetTrackRecordPool(int index)
	{
		// The result is -1 when the index is past the end, including when the pool is empty.
		return index < trackRecordPool.Count ? trackRecordPool[index] : -1;
	}

	public static int GetTrackRecordPoolCount()
	{
		return trackRecordPool.Count;
	}

	// オンライン
	private static string ServerUrl(string page)
	{
		// Trimming the trailing slash means a base URL written with or without one gives the same
		// "base/page" form.
		return OnlineMode ? serverUrl.TrimEnd('/') + "/" + page : string.Empty;
	}

	// サーバーのバージョンを聞く
	public static IEnumerator GetStatus(string url)
	{
		WWWForm form = new WWWForm();
		form.AddField("version", Version);
		WWW www = new WWW(url, form);
		// The coroutine waits here until the request completes.
		yield return www;
		if(www.error == null && www.text != string.Empty)
		{
			// Only the first comma-separated field is kept. On an error or an empty reply,
			// NewVersion and the flag stay as they were.
			NewVersion = www.text.Split(',')[0].Trim();
			NewVersionChkFlg = true;
		}
	}

	// 0: 同じバージョン、1: メンテナンス中、2: ほかのバージョン
	public static int OnlineState()
	{
		// Before any successful GetStatus, NewVersion is empty, so the state is 2.
		if(NewVersion == Version) return 0;
		if(NewVersion == "maintenance") return 1;
		return 2;
	}
}
