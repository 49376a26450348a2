/*
 * Plays against a RankingServer started in-process on a free loopback port, whose URL reaches the
 * game through RANKING_SERVER_URL. Other players' scores are posted over HTTP with the same fields
 * and hashes the game uses. Tests cover the title's version notice, posting a platinum clear and
 * showing its rank, the per-stage online ranking grid and its rows, and replaying a ranked stage
 * in time attack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>Against the stand-in ranking server, started on a free loopback port.</summary>
public class OnlineTests : StageTest, IDisposable
{
	HttpListener server;
	string url;

	void Serve(string version = GameData.Version)
	{
		// Binding to port 0 lets the OS pick a free port. The probe is stopped at once so the
		// server can bind that port right after.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = RankingServer.Start("127.0.0.1", port, version);
		url = "http://127.0.0.1:" + port + "/";
		Environment.SetEnvironmentVariable("RANKING_SERVER_URL", url);
	}

	/// <summary>The server, and this player stored as "ＭＥ" with the key "me".</summary>
	void ServeAsMe()
	{
		Serve();
		GameData.UniqueKey = "me"; GameData.Name = "ＭＥ";
		SaveLoadScript.UniqueKeySave();
	}

	/// <summary>A server on the same address that answers every request with an empty body.</summary>
	void ServeEmpty()
	{
		Serve();
		// Keeps the chosen url but swaps in a listener that closes every response unwritten, so
		// each request gets an empty body. The background loop ends when Stop makes GetContext
		// throw.
		server.Stop();
		HttpListener empty = server = new HttpListener();
		empty.Prefixes.Add(url);
		empty.Start();
		System.Threading.Tasks.Task.Run(() => { try { while (true) empty.GetContext().Response.Close(); } catch (HttpListenerException) { } });
	}

	/// <summary>
	/// Implemented explicitly so this method is what the IDisposable call reaches. It stops
	/// whichever listener is current, then runs the base cleanup that deletes the save folder.
	/// </summary>
	void IDisposable.Dispose()
	{
		server?.Stop();
		Dispose();
	}

	/// <summary>Another player's score, posted as the game posts one.</summary>
	void Post(string name, string key, int difficult, int stage, int score)
	{
		// Both hashes are lowercase hex MD5 of ASCII text. hash covers the score, the key and
		// GameData.SecretKey joined in that order, so a score of 4 with key ab hashes "4ab"
		// followed by the secret. hash2 covers difficulty and stage, so 1 and 2 hash "12".
		string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(s))).ToLower();
		var form = new Dictionary<string, string> {
			["name"] = name, ["difficult"] = difficult.ToString(), ["stage"] = stage.ToString(), ["score"] = score.ToString(),
			["uniqueKey"] = key, ["hash"] = Md5(score + key + GameData.SecretKey), ["hash2"] = Md5(difficult.ToString() + stage),
			["version"] = GameData.Version };
		using HttpClient client = new HttpClient();
		// A reply that starts with the version and a comma counts as accepted.
		Assert.StartsWith(GameData.Version + ",", client.PostAsync(url + "postscore", new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result);
	}

	[Theory]
	[InlineData(GameData.Version, null)]
	[InlineData("maintenance", "オンライン状態：メンテナンス中")]
	[InlineData("2.00", "バージョンが違います。最新バージョンは、2.00です。")]
	public void TitleShowsTheServersState(string version, string notice)
	{
		Serve(version);
		Start("Title");
		Do("wait 0.1");
		Assert.True(GameData.NewVersionChkFlg);
		if (notice == null) Assert.False(Shows("バージョン") || Shows("メンテナンス"));
		else Assert.True(Shows(notice));
	}

	[Fact]
	public void APlatinumClearPostsItsTimeAndShowsItsRank()
	{
		ServeAsMe();
		Post("ＡＢ", "ab", 1, 1, 4);
		StartStage(1);
		Do("axis Vertical 1", "wait 5", "axis Vertical 0", "wait 6");
		bool connecting = false;
		// Polls up to 60 frames until a rank (位) appears, noting whether the connecting message
		// showed on the way.
		for (int i = 0; i < 60 && !Shows("位"); i++)
		{
			Engine.Frame();
			connecting |= Shows("オンライン接続中・・・");
		}
		Assert.True(connecting);
		// The earlier posted score of 4 ranks above this run, putting it second.
		Assert.True(Shows("     2 位"));
		Assert.True(Shows("プラチナメダルオンラインランキング"));
		Assert.True(Shows("記録更新！"));                       // no earlier online time of its own
		Fire1();
		Assert.Equal("Adventure", Scene);

		server.Stop();
		ServeEmpty();                                           // an answer with nothing in it
		StartStage(1);
		Do("axis Vertical 1", "wait 5", "axis Vertical 0", "wait 7");
		Fire1();
		Assert.Equal("Adventure", Scene);
	}

	void OpenOnlineRanking(int difficult = 1)
	{
		Start("PlayerRecord");
		Up();
		for (int i = 0; i < 2 + difficult; i++) Fire1();       // pages 1, 2, then 3: online Normal (4: Hard)
		Up();                                                  // into the stage grid
		Do("wait 0.1");
	}

	[Fact]
	public void OnlineRankingListsEachStagesRankAndTheRowsAroundThePlayer()
	{
		ServeAsMe();
		Post("ＡＢ", "ab", 1, 2, 50);
		Post("ＣＤ", "cd", 1, 2, 60);
		Post("ＥＦ", "ef", 1, 2, 60);
		Post("ＭＥ", "me", 1, 2, 60);
		Post("ＧＨ", "gh", 1, 2, 70);
		Post("ＭＥ", "me", 1, 7, 30);
		Post("ＩＪ", "ij", 2, 2, 10);
		OpenOnlineRanking();
		// Each stage button shows its number and this player's padded rank. Stage 1 has no Normal
		// score from this player, so its rank part is blank.
		Assert.Contains(("button", "S 2 R  2"), Engine.Screen);
		Assert.Contains(("button", "S 7 R  1"), Engine.Screen);
		Assert.Contains(("button", "S 1     "), Engine.Screen);
		Do("axis Horizontal 1", "axis Horizontal 0");          // stage 2
		Fire1();
		Do("wait 0.1");
		Assert.True(Shows("ステージ： 2"));
		string[] ranks = Engine.Screen.Where(d => d.kind == "label" && d.text.StartsWith("     ")).Select(d => d.text.Trim()).ToArray();
		// Tied scores share a rank and the next rank skips past them. 50 is first, the three 60s
		// share 2 and 70 is fifth. ＩＪ's Hard score is not listed on the Normal page.
		Assert.Equal(new[] { "1", "2", "2", "2", "5" }, ranks);
		Assert.True(Shows("ＭＥ"));
		Assert.Contains(("texture", "Graphics/platinumMedal"), Engine.Screen);
		Assert.False(Shows("Zｷｰ(Shot)でステージをプレイ"));     // Normal not cleared yet
		Do("press Fire2");
		Assert.Contains(("selected", "S 2 R  2"), Engine.Screen);
		Do("press Fire2");
		// The second Fire2 leaves the stage grid, so no stage button is drawn.
		Assert.DoesNotContain(Engine.Screen, d => d.text.StartsWith("S 2"));
	}

	[Fact]
	public void ALockedReplayPressIsHandledOnce()
	{
		ServeAsMe();
		Post("ＭＥ", "me", 1, 1, 30);
		OpenOnlineRanking();
		Fire1();                                               // stage 1
		Do("wait 0.1");
		int sounds = Engine.Sounds.Count;
		Fire1();                                               // Normal not cleared: no replay
		Do("wait 0.1");
		// The refused press plays exactly one sound, so it was handled only once.
		Assert.Equal(sounds + 1, Engine.Sounds.Count);
		Do("press Fire2", "press Fire2", "wait 0.1");
		Up();
		Do("wait 0.1");
		Assert.Contains(("button", "S 1 R  1"), Engine.Screen); // still the Normal page
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void ARankedStageIsReplayedInTimeAttackAndItsRankingComesBack(int difficult)
	{
		ServeAsMe();
		// Here difficulty 1 or 2 is marked cleared through track record index 0 or 1.
		GameData.AddTrackRecordFlg(difficult - 1);            // that difficulty cleared
		Post("ＡＢ", "ab", difficult, 1, 20);
		OpenOnlineRanking(difficult);
		Fire1();                                               // stage 1
		Do("wait 0.1");
		Assert.True(Shows("Zｷｰ(Shot)でステージをプレイ"));
		Fire1();
		Do("wait 0.1");
		Assert.Equal("Stage01", Scene);
		Assert.True(GameData.TimeAttackModeFlg);
		Do("axis Vertical 1", "wait 5", "axis Vertical 0", "wait 7");
		Fire1();
		Assert.Equal("PlayerRecord", Scene);
		Do("wait 0.1");
		Assert.True(Shows("ステージ： 1"));
		Assert.True(Shows("ＡＢ"));
		Assert.True(Shows("ＭＥ"));
		Assert.False(GameData.TimeAttackModeFlg);
	}
}
