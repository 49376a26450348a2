/*
 * Plays stages through StartStage and text commands. It checks the stage intro and HUD, movement
 * with the inverted axis option and running, and shots and walls. It also checks damage down to a
 * retry, reaching the goal with its time, medal and saved record, and the pause menu's resume,
 * retry and title choices by key and by tap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : StageTest
{
	[Fact]
	public void StageStartShowsItsNumberLifeAndTimer()
	{
		GameData.TimeDisplay = true;
		SaveLoadScript.OptionSave();
		GameData.StageDeadNum = 2;
		StartStage(3);
		// Full health draws ten life icons, one texture per heart.
		Assert.Equal(10, Engine.Screen.Count(d => d == ("texture", "Graphics/FG_LifeIcon")));
		Assert.True(Shows("ステージ 03"));
		Assert.True(Shows("Normal"));
		Assert.False(Shows("休み回数"));         // StageInitialize clears the stage's misses
		Assert.Contains("BGM/sndSan", Engine.Sounds);
		Assert.False(Shows("FPS"));
		Do("press f");
		Assert.True(Shows("FPS"));
		Do("wait 4");
		Assert.False(Shows("ステージ 03"));
		Assert.True(Shows("00分04秒"));
		NoErrors();

		GameData.StageNo = 3;
		GameData.StageDeadNum = 2;
		// Loading the stage scene directly skips StageInitialize, so the misses set here remain
		// and are shown.
		Start("Stage03");
		Assert.True(Shows("休み回数   2"));
	}

	[Fact]
	public void AxesMoveThePlayerAndFire4Runs()
	{
		GameData.HorizontalInvert = -1;
		SaveLoadScript.OptionSave();
		StartStage(1);
		Do("axis Vertical 1", "wait 1", "axis Vertical 0");
		// Walking covers 6 m in a second. With HorizontalInvert at -1, pushing right moves the
		// player left, so 0.5 s ends at x = -3.
		Assert.Equal(6f, Player.transform.position.z, 0);
		Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
		Assert.Equal(-3f, Player.transform.position.x, 0);
		int steps = Engine.Sounds.Count(s => s == "SE/foot_Run");
		Do("hold Fire4", "axis Vertical 1", "wait 1", "release Fire4", "axis Vertical 0");
		// Running covers 12 m in a second, taking z from 6 to 18, twice the walking distance.
		Assert.Equal(18f, Player.transform.position.z, 0);
		Assert.InRange(Engine.Sounds.Count(s => s == "SE/foot_Run") - steps, 3, 5);
		NoErrors();
	}

	[Fact]
	public void ShotsFlyTenMetresOrStopAtAWall()
	{
		StartStage(1);
		Do("wait 1", "press Fire1");
		GameObject bullet = Named("Bullet(Clone)");
		Assert.NotNull(bullet);
		Assert.Contains("SE/tm2_shoot000", Engine.Sounds);
		Do("press Fire1");
		// A second press while a bullet is flying makes no new one.
		Assert.Single(Engine.ActiveObjects, g => g.name == "Bullet(Clone)");
		Do("wait 0.5");
		Assert.True(bullet.transform.position.z > 4);
		Do("wait 0.6");
		// After 1.1 s in all, the bullet has used up its ten-metre range and is gone.
		Assert.Null(Named("Bullet(Clone)"));

		Do("axis Horizontal 1", "axis Horizontal 0", "press Fire1", "wait 0.5");
		Assert.Null(Named("Bullet(Clone)"));       // the wall 5 m to the right
		NoErrors();
	}

	[Fact]
	public void DamageFlashesAndAtZeroTheStageIsRetried()
	{
		StartStage(2);
		PlayerScript.PlayerApplyDamage(3);
		Assert.Equal(7, PlayerScript.HitPoint);
		Do("wait 0.1");
		Assert.Equal(7, Engine.Screen.Count(d => d == ("texture", "Graphics/FG_LifeIcon")));
		// 19 stage misses and 4 in total before the fatal hit. The death adds one to each, giving
		// 20 and 5, and achievement 5 is then set.
		GameData.StageDeadNum = 19;
		GameData.AllStageDeadNum = 4;
		PlayerScript.PlayerApplyDamage(7);
		Do("wait 0.1");
		Assert.Contains(("texture", "Graphics/FG_break"), Engine.Screen);
		Assert.Equal((20, 5, 1), (GameData.StageDeadNum, GameData.AllStageDeadNum, GameData.GameRecordDeadPlus));
		Assert.True(GameData.GetTrackRecordFlg(5));
		Assert.Null(Named("Player"));
		output.Clear();
		// The retry reloads Stage02 between 4.8 and 5.1 s after the death.
		Do("wait 4.8");
		Assert.DoesNotContain("== scene Stage02 ==", output);
		Do("wait 0.3");
		Assert.Contains("== scene Stage02 ==", output);
		Assert.Equal(10, PlayerScript.HitPoint);
		Do("wait 0.1");
		Assert.True(Shows("休み回数  20"));
	}

	void WalkToTheGoal()
	{
		Do("axis Vertical 1", "wait 5", "axis Vertical 0");
	}

	[Fact]
	public void GoalRecordsTheTimeAndMedalThenGoesToTheStory()
	{
		StartStage(4);
		PlayerScript.PlayerApplyDamage(2);
		WalkToTheGoal();
		Assert.Contains("BGM/game_maoudamashii_9_jingle02", Engine.Sounds);
		Assert.Equal("motion_Congratulate", Player.animation.playing);
		Assert.True(Shows("くりあたいむ"));
		Assert.True(Shows("記録更新！"));
		Assert.Contains(Engine.Labels, l => l.text == "00分05秒" && l.color.g == 1 && l.color.r == 0);   // the new best in green
		Assert.True(Shows("ゴールドメダル"));
		Assert.Equal(1, GameData.GoldMedalPlus);
		string[] lines = SaveLines("TimeAttackNormal04.dat");
		// The three best times come best first, with 3600 in unused slots, and the medal kind
		// last. 8 hearts left earns gold, stored as kind 3.
		Assert.Equal(new[] { "5", "3600", "3600", "3" }, lines);
		float z = Player.transform.position.z;
		Do("axis Vertical 1", "wait 1", "axis Vertical 0");
		// Once at the goal, the player no longer moves.
		Assert.Equal(z, Player.transform.position.z);
		// The pause object is still absent after these 5 s and present 2 s later. It holds
		// timeScale at 0 until Fire1 moves on to the story.
		Do("wait 5");
		Assert.Null(Named("GamePause(Clone)"));
		Do("wait 2");
		Assert.NotNull(Named("GamePause(Clone)"));
		Assert.Equal(0, Time.timeScale);
		Fire1();
		Assert.Equal("Adventure", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(10, "プラチナメダル")]
	[InlineData(4, "シルバーメダル")]
	[InlineData(1, "ブロンズメダル")]
	public void MedalFollowsTheHeartsLeft(int hearts, string medal)
	{
		StartStage(4, 2);
		// Hearts left pick the medal: 10 gives platinum, 4 silver and 1 bronze. The time is
		// written to the Hard file in each case.
		if (hearts < 10) PlayerScript.PlayerApplyDamage(10 - hearts);
		WalkToTheGoal();
		Assert.True(Shows(medal));
		Assert.Equal("5", SaveLines("TimeAttackHard04.dat")[0]);
	}

	[Fact]
	public void EasyRecordsNothingAndTimeAttackReturnsToTheRecords()
	{
		StartStage(4, 0);
		WalkToTheGoal();
		Assert.False(Shows("くりあたいむ"));
		Assert.False(System.IO.File.Exists(SavePath("TimeAttackEasy04.dat")));
		Assert.Equal(0, GameData.PlatinumMedalPlus);

		GameData.TimeAttackModeFlg = true;
		StartStage(4, 1);
		WalkToTheGoal();
		Do("wait 7");
		Fire1();
		Assert.Equal("PlayerRecord", Scene);
	}

	[Fact]
	public void MenuStopsTimeAndResumesRetriesOrLeaves()
	{
		StartStage(6);
		Do("press Fire3");
		Assert.True(Shows("少女ひとやすみ中…"));
		Assert.Equal(0, Time.timeScale);
		float t = Time.time;
		Do("wait 1");
		// With timeScale at 0, Time.time does not advance across a 1 s wait.
		Assert.Equal(t, Time.time);
		Fire1();                                       // resume
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.1");
		Assert.False(Shows("少女ひとやすみ中…"));
		Assert.Contains(Engine.ActiveObjects, g => g.name == "AfterSeButton(Clone)");

		Do("press Fire3", "press Fire3");              // open and close
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Named("GameMenu"));

		Do("axis Vertical 1", "wait 1", "axis Vertical 0", "press Fire3");
		Down();
		output.Clear();
		Fire1();                                       // retry
		Assert.Contains("== scene Stage06 ==", output);
		Assert.Equal(1, Time.timeScale);
		// Retrying puts the player back at z 0, undoing the walk before it.
		Assert.Equal(0f, Player.transform.position.z);

		Do("press Fire3");
		// Two steps down from resume skip past retry to the title choice.
		Down(2);
		Fire1();
		Assert.Equal(("Title", 1f), (Scene, Time.timeScale));
	}

	[Fact]
	public void MenuResumeTapClosesTheMenuAndPlayGoesOn()
	{
		StartStage(6);
		Do("press Fire3", "tap GameMenuButtonR");
		Assert.Null(Named("GameMenu"));
		Do("axis Vertical 1", "wait 1", "axis Vertical 0");
		Assert.True(Player.transform.position.z > 1);
	}

	[Fact]
	public void MenuButtonsDoTheirPart()
	{
		StartStage(6);
		Do("press Fire3", "tap GameMenuButtonRE");
		// The RE button retries, staying on Stage06 with time running again.
		Assert.Equal(("Stage06", 1f), (Scene, Time.timeScale));
		Do("press Fire3", "tap GameMenuButtonT");
		Assert.Equal(("Title", 1f), (Scene, Time.timeScale));
	}
}
