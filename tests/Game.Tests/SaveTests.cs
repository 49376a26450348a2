/*
 * Round-trips the save formats through SaveLoadScript: stage slots, the time attack top three with
 * its medal, story choice tables with their count, and player record totals. It also checks that
 * files are not stored as plain text and that an empty slot or Easy reads as missing.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	[Fact]
	public void SaveFilesRoundTripEncrypted()
	{
		GameData.StageNo = 12; GameData.Difficult = 2; GameData.AllStageDeadNum = 5;
		GameData.GamePlayTimeTotal = 100;
		SaveLoadScript.StageSaveScript(3);
		Assert.NotEqual("12", File.ReadAllText(SavePath("Data3.dat")).Split('\n')[0].Trim());   // not stored plain
		int stage = 0, difficult = 0, dead = 0; float time = 0;
		Assert.True(SaveLoadScript.StageData(3, ref stage, ref difficult, ref dead, ref time));
		Assert.Equal((12, 2, 5, 100f), (stage, difficult, dead, time));
		Assert.False(SaveLoadScript.StageData(1, ref stage, ref difficult, ref dead, ref time));

		GameData.Difficult = 1; GameData.StageNo = 7;
		ArrayList top = SaveLoadScript.GetTimeAttackRecords(1, 7);
		Assert.Equal(new object[] { "3600", "3600", "3600" }, top.ToArray());
		// 3600 marks an empty slot, and 83.6 beats all three, so its index is 0. After saving, the
		// list reads back 84.
		Assert.Equal(0, SaveLoadScript.GetTimeAttackNewRecords(top, 83.6f));
		SaveLoadScript.SetTimeAttackRecords(top, 3);
		top = SaveLoadScript.GetTimeAttackRecords(1, 7);
		Assert.Equal(new object[] { "84", "3600", "3600" }, top.ToArray());
		Assert.Equal(3, GameData.OldMedalKind);
		// 90 falls behind 84, so its index is 1. Saving with medal kind 1 still leaves the stored
		// kind at 3, the higher one.
		Assert.Equal(1, SaveLoadScript.GetTimeAttackNewRecords(top, 90));
		SaveLoadScript.SetTimeAttackRecords(top, 1);
		SaveLoadScript.GetTimeAttackRecords(1, 7);
		Assert.Equal(3, GameData.OldMedalKind);
		// Difficulty 0 has no time attack list at all.
		Assert.Empty(SaveLoadScript.GetTimeAttackRecords(0, 7));

		Hashtable choices = SaveLoadScript.AdvSelectLoad(4);
		choices["4-2"] = "1";
		SaveLoadScript.AdvSelectSave(choices, 4);
		Assert.Equal("1", SaveLoadScript.AdvSelectLoad(4)["4-2"]);
		Assert.Equal("0", SaveLoadScript.AdvSelectLoad(4)["4-1"]);
		SaveLoadScript.AdvSelectCountSave();
		SaveLoadScript.AdvSelectCountSave();
		GameData.SelectCount = 0;
		SaveLoadScript.AdvSelectCountLoad();
		Assert.Equal(2, GameData.SelectCount);

		GameData.GameRecordDead = 3; GameData.GameRecordDeadPlus = 2; GameData.PlatinumMedalPlus = 1;
		SaveLoadScript.PlayerRecordSave();
		SaveLoadScript.PlayerRecordLoad();
		Assert.Equal(5, GameData.GameRecordDead);
		Assert.Equal(1, GameData.PlatinumMedal);
	}
}
