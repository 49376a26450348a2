/*
 * Drives the title screen through simulated input and checks which scene each menu row or button
 * opens, plus what gets written to the save files. Each test starts the Title scene, moves the
 * cursor with Down and Up, confirms with Fire1 and then reads GameData, the current Scene or
 * numbered save-file lines.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	/// <summary>
	/// With no save, rows run from difficulty at 0 to name entry at 5, and the cursor index equals
	/// the number of Down presses.
	/// </summary>
	[Theory]
	[InlineData(0, "TitleDifficult")]
	[InlineData(1, "StageLoad")]
	[InlineData(2, "PlayerRecord")]
	[InlineData(3, "TrackRecord")]
	[InlineData(4, "TitleOption")]
	[InlineData(5, "NameEntry")]
	public void EachRowOpensItsSceneWithStartFirstWhenNothingIsSaved(int row, string scene)
	{
		Start("Title");
		Down(row);
		Assert.Equal(row, GameData.TitleIndex);
		Fire1();
		Assert.Equal(scene, Scene);
		NoErrors();
	}

	[Fact]
	public void ContinueComesFirstOnceASlotIsSaved()
	{
		// Saving stage 3 into slot 2 before the scene starts swaps in the continue menu art, and
		// row 0 then goes to StageLoad.
		GameData.StageNo = 3;
		SaveLoadScript.StageSaveScript(2);
		Start("Title");
		Assert.Contains(("texture", "graphics/FG_titleback_menu01b"), Engine.Screen);
		Fire1();
		Assert.Equal("StageLoad", Scene);
	}

	[Fact]
	public void SelectionStopsAtTheLastRowAndQuitSavesTheRecords()
	{
		Start("Title");
		// Nine presses from row 0 stop at row 6, and one Up gives 5, so the cursor clamps at the
		// end instead of wrapping.
		Down(9);
		Assert.Equal(6, GameData.TitleIndex);
		Up();
		Assert.Equal(5, GameData.TitleIndex);
		Down();
		GameData.GameFrandreNumPlus = 2;
		Fire1();
		Assert.True(Engine.Quitted);
		Assert.Equal("2", SaveLines("PlayerRecord.dat")[5]);
	}

	[Fact]
	public void InvertKeysFlipTheAxesAndSaveTheOptions()
	{
		Start("Title");
		Do("press v");
		Assert.Equal(-1, GameData.VerticalInvert);
		Assert.Equal("-1", SaveLines("Config.dat")[4]);
		// With the axis inverted, a positive push and release moves the cursor one row to index 1.
		Do("axis Vertical 1", "axis Vertical 0");
		Assert.Equal(1, GameData.TitleIndex);
		Do("press h");
		Assert.Equal(-1, GameData.HorizontalInvert);
		Assert.Equal("-1", SaveLines("Config.dat")[3]);
	}

	[Fact]
	public void TypingTheMaintenanceWordOpensTitle2()
	{
		Start("Title");
		// Typing only part of the word and waiting leaves the scene on Title; the last key
		// switches it.
		Do("type rp", "type gk", "wait 0.1");
		Assert.Equal("Title", Scene);
		Do("type 1");
		Assert.Equal("Title2", Scene);
	}

	/// <summary>
	/// TitleButton6 is absent because it quits, which the next test covers.
	/// </summary>
	[Theory]
	[InlineData("TitleButton1", "StageLoad")]
	[InlineData("TitleButton2", "TitleDifficult")]
	[InlineData("TitleButton3", "PlayerRecord")]
	[InlineData("TitleButton4", "TrackRecord")]
	[InlineData("TitleButton5", "TitleOption")]
	[InlineData("TitleButton7", "Title2")]
	public void ButtonsOpenTheirScenes(string button, string scene)
	{
		Start("Title");
		Do("tap " + button);
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void QuitButtonSavesTheRecordsAndEnds()
	{
		Start("Title");
		Do("tap TitleButton6");
		Assert.True(Engine.Quitted);
		Assert.True(File.Exists(SavePath("PlayerRecord.dat")));
	}
}
