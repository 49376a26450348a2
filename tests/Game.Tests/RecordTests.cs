/*
 * Fills records straight through GameData and SaveLoadScript, then opens the PlayerRecord scene
 * and checks what its pages show. The pages hold the stored totals plus this session's, and the
 * best times per difficulty with medals and a total. Other tests cycle the pages by buttons and
 * keys and queue achievement banners one after another in a stage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RecordTests : GameTest
{
	[Fact]
	public void RecordPagesShowTotalsThenBestTimesPerDifficulty()
	{
		GameData.GameRecordDeadPlus = 3; GameData.GameMaidFairyNumPlus = 4; GameData.GameKedamaNumPlus = 1;
		GameData.GameFrandreNumPlus = 1; GameData.GoldMedalPlus = 2;
		// Saving folds the session's Plus values into the stored totals, and Load reads them back.
		// The Plus values set afterwards are counted again on the page, so 4 stored maid fairies
		// plus 1 now shows 5.
		SaveLoadScript.PlayerRecordSave();                      // the stored totals
		SaveLoadScript.PlayerRecordLoad();
		GameData.GameRecordDeadPlus = GameData.GameKedamaNumPlus = GameData.GameFrandreNumPlus = GameData.GoldMedalPlus = 0;
		GameData.GameMaidFairyNumPlus = 1;                      // and this session's
		GameData.Difficult = 1; GameData.StageNo = 2;
		// Stage 2 Normal's best is 65 s, shown as 01分05秒, and stage 5's is 70 s. Together they
		// make 135 s, the total 0時間02分15秒. Medal kinds 4 and 2 appear as the platinum and silver
		// textures.
		SaveLoadScript.SetTimeAttackRecords(new System.Collections.ArrayList { 65, 3600, 3600 }, 4);
		GameData.StageNo = 5;
		SaveLoadScript.SetTimeAttackRecords(new System.Collections.ArrayList { 70, 80, 3600 }, 2);

		Start("PlayerRecord");
		Assert.True(Shows("プレイヤーきろく"));
		Assert.True(Shows("    3回休み"));
		Assert.True(Shows("メイド妖精       5"));
		Assert.True(Shows("毛玉             1"));
		Assert.False(Shows("巨大毛玉"));
		Assert.True(Shows("フランドール     1"));
		Assert.True(Shows("  2"));                             // gold medals
		Up();
		Fire1();
		Assert.True(Shows("タイムアタック:Normal"));
		Assert.True(Shows("01分05秒"));
		Assert.True(Shows("01分10秒"));
		Assert.Contains(("texture", "Graphics/platinumMedal"), Engine.Screen);
		Assert.Contains(("texture", "Graphics/silverMedal"), Engine.Screen);
		Assert.True(Shows("ごうけい"));
		Assert.True(Shows("0時間02分15秒"));
		Assert.True(Shows("少女読み込み中・・・"));
		Fire1();
		Assert.True(Shows("タイムアタック:Hard"));
		Assert.False(Shows("ごうけい"));
		Down();
		Fire1();
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void RecordButtonsCyclePagesAndReturn()
	{
		Start("PlayerRecord");
		Do("tap PlayerRecordK");
		Assert.True(Shows("タイムアタック:Normal"));
		Do("tap PlayerRecordK", "tap PlayerRecordK");
		Assert.True(Shows("プレイヤーきろく"));
		Do("tap PlayerRecordEnd");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void BannersShowEachUnlockedAchievementInTurn()
	{
		GameData.StageNo = 3;
		Start("Stage03");
		TrackRecordDspScript banner = Engine.ActiveObjects.First(g => g.name == "GameSystem").GetComponent<TrackRecordDspScript>();
		banner.SetRecordFlgDsp(4);
		Do("wait 1");
		// The second banner is queued while the first is still up. Both are tweeted at once but
		// shown one after the other.
		banner.SetRecordFlgDsp(5);                       // while the first banner shows
		Assert.Equal(2, output.FindAll(l => l.StartsWith("log: tweet: 【実績解除】")).Count);
		Assert.True(Shows("実績解除！"));
		Assert.True(Shows(GameData.GetTrackRecord1(4)));
		Do("wait 3.1");
		Assert.True(Shows(GameData.GetTrackRecord1(5)));
		Assert.False(Shows(GameData.GetTrackRecord1(4)));
		Do("wait 3");
		Assert.True(Shows(GameData.GetTrackRecord1(5)));   // its own four seconds
		Do("wait 1");
		Assert.False(Shows("実績解除！"));
		Assert.Equal(new[] { "true" }, SaveLines("TrackRecord05.dat"));
	}
}
