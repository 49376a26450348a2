/*
 * Runs the front-end scenes through menu input and buttons: the difficulty choice, the options and
 * their saving, the Twitter PIN prompt, the continue and save screens with their slot files, stage
 * loading, the achievements list and the Title2 stage select. Input comes from the GameTest
 * helpers Up, Down and Fire1, or from tap, click and slide commands. Each test then checks
 * GameData, the scene reached or the screen text, and several read save files back through
 * SavePath and SaveLines.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FrontTests : GameTest
{
	[Fact]
	public void DifficultyPicksStartTheStoryAndHardNeedsNormalCleared()
	{
		Start("TitleDifficult");
		Down(3);                                       // from Normal: Hard is not offered yet
		Assert.DoesNotContain(("texture", "Graphics/FG_menubotton_11b"), Engine.Screen);
		// Set beforehand so the check below shows that choosing a difficulty resets the stage
		// number to 0.
		GameData.StageNo = 9;
		Fire1();
		Assert.Equal((1, 0, "Adventure"), (GameData.Difficult, GameData.StageNo, Scene));

		Start("TitleDifficult");
		Up();
		Fire1();
		Assert.Equal((0, "Adventure"), (GameData.Difficult, Scene));

		// Track-record flag 0 makes Hard available, so one Down from Normal now reaches it.
		GameData.AddTrackRecordFlg(0);
		Start("TitleDifficult");
		Down();
		Fire1();
		Assert.Equal((2, "Adventure"), (GameData.Difficult, Scene));

		Start("TitleDifficult");
		// Two rows up from Normal, past Easy, is the row that leads back to the title.
		Up(2);
		Fire1();
		Assert.Equal("Title", Scene);
	}

	[Theory]
	[InlineData("TitleDifficultButtonE", 0, "Adventure")]
	[InlineData("TitleDifficultButtonN", 1, "Adventure")]
	[InlineData("TitleDifficultButtonH", 2, "Adventure")]
	[InlineData("TitleDifficultButtonExit", 0, "Title")]
	public void DifficultyButtons(string button, int difficult, string scene)
	{
		Start("TitleDifficult");
		Do("tap " + button);
		Assert.Equal((difficult, scene), (GameData.Difficult, Scene));
	}

	[Fact]
	public void OptionsAreChangedSavedAndComeBack()
	{
		Start("TitleOption");
		float bgm = GameData.BgmVolume, se = GameData.SeVolume;
		Do("axis Horizontal 1", "axis Horizontal 0");   // する
		Fire1();                                       // on to the BGM row
		// Holding right for 0.5 s raises the BGM by 0.1; holding left for 1 s below lowers the SE
		// by 0.2.
		Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
		Assert.Equal(bgm + 0.1f, GameData.BgmVolume, 2);
		Fire1();
		Assert.Contains("BGM/sndSan", Engine.Sounds);
		Assert.True(Engine.ActiveObjects.First(g => g.name == "TitleOption").audio.isPlaying);
		Fire1();
		Assert.False(Engine.ActiveObjects.First(g => g.name == "TitleOption").audio.isPlaying);
		Down();
		Do("axis Horizontal -1", "wait 1", "axis Horizontal 0");
		Assert.Equal(se - 0.2f, GameData.SeVolume, 2);
		Down(3);                                       // row 3, 5, 6
		Fire1();
		Assert.Equal("Title", Scene);

		// GameData is reinitialised before OptionLoad, so the checks pass only if the options were
		// written out and read back.
		GameData.Initialize();
		SaveLoadScript.OptionLoad();
		Assert.True(GameData.TimeDisplay);
		Assert.Equal(bgm + 0.1f, GameData.BgmVolume, 2);
		Assert.Equal(se - 0.2f, GameData.SeVolume, 2);
	}

	[Fact]
	public void TwitterLinkAsksForAPinThatCannotBeChecked()
	{
		Start("TitleOption");
		Down(3);
		Fire1();
		Assert.True(Shows("PIN"));
		Do("axis Horizontal 1", "axis Horizontal 0");
		Fire1();
		Fire1();
		Assert.True(Shows("11"));
		// ← takes a digit off the PIN being typed, so "11" is no longer shown.
		Do("click ←");
		Fire1();
		Assert.False(Shows("11"));
		Do("click OK");
		Fire1();
		Assert.True(Shows("PIN 1 : Twitterと連携できませんでした"));
	}

	[Fact]
	public void DefaultsRowResetsAndTheEndButtonLeavesWithoutSaving()
	{
		Start("TitleOption");
		GameData.BgmVolume = 0.01f;
		GameData.VerticalInvert = -1;
		Up(4);                                         // inverted: row 3, then 5
		Fire1();
		Assert.Equal(1, GameData.VerticalInvert);
		Assert.Equal(0.25f, GameData.BgmVolume);
		Do("tap TitleOptionEnd");
		Assert.Equal("Title", Scene);
		// Leaving by the end button writes no Config.dat.
		Assert.False(File.Exists(SavePath("Config.dat")));
	}

	void SaveSlot(int slot, int stage, int difficult, int dead, float time)
	{
		GameData.StageNo = stage; GameData.Difficult = difficult; GameData.AllStageDeadNum = dead;
		// The start time is set to the current time so that the saved total is just the given
		// time, as the 60 s read back below shows.
		GameData.GamePlayTimeTotal = time; GameData.GamePlayTimeStart = Time.time;
		SaveLoadScript.StageSaveScript(slot);
	}

	[Fact]
	public void ContinueListsTheSlotsAndResumesTheNextStage()
	{
		SaveSlot(1, 4, 1, 2, 3725);
		SaveSlot(3, 9, 2, 0, 60);
		Start("StageLoad");
		Assert.True(Shows("難易度 Normal"));
		Assert.True(Shows("ステージ 04までクリア"));
		// 3725 s is 1 h 2 min 5 s and is shown as 1時間02分, after the two deaths.
		Assert.True(Shows("    2回休み 規定クリア値まで1時間02分"));
		Down(2);                                       // slot 1, then slot 3 (slot 2 is empty)
		Fire1();
		Assert.True(Passed("StageInitialize"));
		// Slot 3 held stage 9 on Hard with 60 s, so play goes on at stage 10 with the same
		// difficulty and time.
		Assert.Equal((2, 10, 60f), (GameData.Difficult, GameData.StageNo, GameData.GamePlayTimeTotal));
		Assert.Equal("Stage10", Scene);

		Start("StageLoad");
		// With the cursor left on the first row, Fire1 goes back to the title.
		Fire1();
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void ContinueButtonsLoadOnlySlotsWithData()
	{
		SaveSlot(2, 4, 1, 2, 30);
		Start("StageLoad");
		// Slot 1 has no data, so the tap leaves the scene as it is.
		Do("tap StageLoadButton1");
		Assert.Equal("StageLoad", Scene);
		Do("tap StageLoadButton2");
		Assert.Equal(("Stage05", 5), (Scene, GameData.StageNo));
	}

	[Fact]
	public void SaveScreenWritesASlotAndGoesOn()
	{
		GameData.Difficult = 1; GameData.StageNo = 6; GameData.AllStageDeadNum = 3;
		GameData.GamePlayTimeStart = 0; GameData.GamePlayTimeTotal = 100;
		Start("StageSave");
		Down(2);                                       // slot 2
		Engine.Hold("Fire1");
		// Fire1 is held for one frame; the saving message shows in that frame and the saved
		// message in the next.
		Engine.Frame();
		Engine.Release("Fire1");
		Assert.True(Shows("少女保存中・・・"));
		Engine.Frame();
		Assert.True(Shows("保存しました"));
		Assert.True(Shows("ステージ 06までクリア"));
		// The first three lines of the slot file are the stage, the difficulty and the death
		// count.
		Assert.Equal(new[] { "6", "1", "3" }, SaveLines("Data2.dat")[..3]);
		// From slot 2, two rows up is the row that goes on to the next stage through
		// StageInitialize.
		Up(2);
		Fire1();
		Assert.True(Passed("StageInitialize"));
		Assert.Equal(("Stage07", 7), (Scene, GameData.StageNo));

		Start("StageSave");
		Down(4);
		Fire1();
		Assert.Equal("Title", Scene);
	}

	[Theory]
	[InlineData("StageSaveButton3", "StageSave")]
	[InlineData("StageSaveButtonNext", "Stage03")]
	[InlineData("StageSaveButtonTitle", "Title")]
	public void SaveScreenButtons(string button, string scene)
	{
		GameData.StageNo = 2;
		Start("StageSave");
		Do("tap " + button);
		Assert.Equal(scene, Scene);
		// Only the slot button writes a file; the other two buttons only change the scene.
		Assert.Equal(button == "StageSaveButton3", File.Exists(SavePath("Data3.dat")));
	}

	[Fact]
	public void StageLoadingResetsTheStageCountersAndLoadsItsScene()
	{
		GameData.StageNo = 7; GameData.StageDeadNum = 4; GameData.ClearTime = 33;
		Engine.Load("StageInitialize");
		Engine.Frame();
		// Loading a stage zeroes its death count and clear time, and stage 7 loads as Stage07.
		Assert.Equal((0, 0f), (GameData.StageDeadNum, GameData.ClearTime));
		Assert.True(Shows("少女読み込み中・・・"));
		Assert.Equal("Stage07", Scene);
	}

	[Fact]
	public void AchievementsListShowsUnlockedTexts()
	{
		GameData.AddTrackRecordFlg(4);
		SaveLoadScript.TrackRecordTrueSave(1);
		Start("TrackRecord");
		Assert.True(Shows("実績一覧"));
		// An unlocked entry shows its text after the name, and a locked one shows ？？？？？.
		Assert.True(Shows(GameData.GetTrackRecordName(1) + " ハードをクリアした"));
		Assert.True(Shows("ここにいたのね、遊ぼうよ"));
		Assert.True(Shows(GameData.GetTrackRecordName(0) + " ？？？？？"));
		Fire1();
		Assert.Equal("Title", Scene);
		Start("TrackRecord");
		Do("tap TrackRecordEnd");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void MaintenanceSelectStartsAnyStage()
	{
		Start("Title2");
		// A slide value of 12.6 gives stage 13.
		Do("slide 0 12.6", "click Hard", "click 決定");
		Assert.Equal((13, 2), (GameData.StageNo, GameData.Difficult));
		Assert.Equal("Stage13", Scene);
		Start("Title2");
		Do("click もどる");
		Assert.Equal("Title", Scene);
	}
}
