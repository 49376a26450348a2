/*
 * Drives the Adventure scene's story scripts with waits and Fire1 presses, reading actor textures,
 * positions and animations, plate colours and shown text. It covers commands running in order,
 * fades and animations, and choices that jump to labels and are saved per stage. It also covers
 * the achievement at a set count of new choices, where a skip leads for a given stage number, the
 * prologue hint, and the credits for each difficulty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : GameTest
{
	void StartStory(int stage, int difficult)
	{
		GameData.StageNo = stage;
		GameData.Difficult = difficult;
		Start("Adventure");
	}

	/// <summary>Presses Fire1 (waiting between presses) until the text shows.</summary>
	void PressUntil(string text, int most = 40)
	{
		// Waits before each check so text that appears over time has a chance to show. A press is
		// made only while the text is still missing, and the test fails once most tries are used.
		for (int i = 0; i < most; i++)
		{
			Do("wait 0.5");
			if (Shows(text)) return;
			Fire1();
		}
		Assert.True(Shows(text), text + " never showed");
	}

	/// <summary>
	/// Unlike StageTest's helper, this throws when no object matches, so a missing object fails the
	/// test at the lookup.
	/// </summary>
	GameObject Named(string name) => Engine.ActiveObjects.First(g => g.name == name);

	[Fact]
	public void StoryRunsItsCommandsInOrder()
	{
		StartStory(1, 1);
		Do("wait 0.5");
		Assert.Equal("Background/bkKoumakan2", Named("Background").renderer.material.mainTexture.name);
		Assert.Contains("BGM/tw029", Engine.Sounds);
		Assert.Equal("graphics/Sanny/sanny_normal", Named("ActorObjectChild0").renderer.material.mainTexture.name);
		float curtain = Named("CurtainRight").transform.position.x;
		Do("wait 1");
		Assert.True(Named("CurtainRight").transform.position.x > curtain);
		Assert.False(Shows("無事に門番から逃げ切れたかな？"));
		Do("wait 4");
		// The third move is a delayed one: the first message waits until that actor arrives.
		Assert.Equal(0f, Named("ActorObject2").transform.position.x, 1);
		Assert.True(Shows("サニー"));
		Assert.True(Shows("無事に門番から逃げ切れたかな？"));
		Assert.Contains(("texture", "graphics/Sanny/sanny_normal"), Engine.Screen);
		Do("wait 2");
		Assert.True(Shows("無事に門番から逃げ切れたかな？"));
		Fire1();
		Assert.True(Shows("どうかしら、スターはどう思う？"));
		PressUntil("あ？");
		Assert.Equal("graphics/Meirin/meirin_normal", Named("ActorObjectChild3").renderer.material.mainTexture.name);
		PressUntil("ふっふっふ、追いつきましたよ。");
		Assert.Equal("graphics/Meirin/meirin_doya", Named("ActorObjectChild3").renderer.material.mainTexture.name);
		NoErrors();
	}

	[Fact]
	public void EffectsAndAnimationsPlayOnTheirActors()
	{
		StartStory(12, 2);
		bool black = false, cleared = false, white = false;
		// Presses through the whole story in up to 120 steps. Each step samples the black plate
		// for full black and a later clear, and the white plate for any whiteout.
		for (int i = 0; i < 120 && Scene == "Adventure"; i++)
		{
			Do("wait 0.3");
			if (Scene != "Adventure") break;
			float alpha = Named("BlackPlate").renderer.material.color.a;
			black |= alpha == 1;
			cleared |= black && alpha == 0;
			white |= Named("Whiteout").renderer.material.color.a > 0;
			if (Shows("【どこか逃げ場はないの！？】")) Down(2);   // the third choice, on Hard
			if (Shows("暗くてよく見えないわ"))
			{
				Fire1();
				Do("wait 3");                                 // the fade from black ends, and the next line waits
				Assert.True(Shows("はいはい、私に任せなさい！　えい！"));
			}
			Fire1();
		}
		Assert.True(black && cleared && white);
		NoErrors();

		StartStory(0, 1);
		PressUntil("あっ。", 80);
		Assert.Equal("korobu", Named("ActorObjectChild2").animation.playing);
		Assert.NotNull(Named("ActorObjectChild2").animation["korobu"]);
	}

	[Fact]
	public void ChoicesJumpToTheirLabelAndAreRemembered()
	{
		StartStory(1, 1);
		Do("wait 5");
		PressUntil("【よし！　逃げるわよ！】");
		Assert.True(Shows("【スター！　任せた！】"));
		Assert.False(Shows("中国さん！"));
		Down(2);
		Fire1();
		Do("wait 0.2");
		Assert.True(Shows("よし！　逃げるわよ！"));
		Assert.False(Shows("【"));
		// One line per choice of the stage, with 1 on the one taken; the choice count file now
		// reads 1.
		Assert.Equal(new[] { "0", "1", "0" }, SaveLines("AdvSelect01.dat"));
		Assert.Equal("1", SaveLines("AdvSelectCount.dat")[0]);
		NoErrors();

		StartStory(1, 2);
		Do("wait 5");
		PressUntil("【中国さん！】");
		Assert.True(Shows("よし！　逃げるわよ！"));
		Assert.False(Shows("【よし！　逃げるわよ！】"));
	}

	[Fact]
	public void TheHundredAndFiftiethNewChoiceUnlocksAnAchievement()
	{
		// The stored count is set so that the one new choice made below unlocks achievement 3.
		GameData.SelectCount = 148;
		SaveLoadScript.AdvSelectCountSave();
		StartStory(1, 1);
		Do("wait 5");
		PressUntil("【スター！　任せた！】");
		Fire1();
		Assert.True(GameData.GetTrackRecordFlg(3));
		Assert.Contains(output, l => l.StartsWith("log: tweet: 【実績解除】" + GameData.GetTrackRecord1(3)));
		Do("wait 0.1");
		Assert.True(Shows("実績解除！"));
		Assert.True(Shows(GameData.GetTrackRecord2(3)));
		Do("wait 4");
		Assert.False(Shows("実績解除！"));
	}

	[Theory]
	[InlineData(49, "StageSave", 49)]
	[InlineData(50, "Adventure", 51)]
	[InlineData(51, "Credit", 51)]
	[InlineData(52, "TitleInitialize", 52)]
	public void SkipEndsTheStoryAndTheStageNumberDecidesWhatFollows(int stage, string scene, int after)
	{
		// A skip goes by stage number. 49 goes to the save scene, 50 moves on to story 51, 51 goes
		// to the credits and 52 returns to the logo.
		StartStory(stage, 1);
		Do("press Fire3");
		Assert.Equal((scene, after), (Scene, GameData.StageNo));
	}

	[Fact]
	public void PrologueShowsTheSkipHintThenStartsTheFirstStage()
	{
		StartStory(0, 1);
		Do("wait 1");
		Assert.True(Shows("スキップは、ESCキー(Menuボタン)"));
		Do("wait 20");
		Assert.False(Shows("スキップは、ESCキー(Menuボタン)"));
		Do("press Fire3");
		Assert.Equal(1, GameData.StageNo);
		Assert.True(Passed("StageInitialize"));
		Assert.Equal("Stage01", Scene);
	}

	[Fact]
	public void CreditsRiseFadeAndGoOnToTheHardEndingAfterNormal()
	{
		GameData.StageNo = 51;
		GameData.Difficult = 1;
		Start("Credit");
		// Normal credits set achievement 0, and Hard credits set achievement 1 instead.
		Assert.True(GameData.GetTrackRecordFlg(0));
		Do("wait 0.5");
		Assert.Contains("text: フェアリーゲーム", Play.Screen());
		Assert.True(Shows("実績解除！"));
		Do("wait 3");
		Assert.Contains(Engine.ActiveObjects, g => g.name == "Image(Clone)");
		Do("wait 15");
		Assert.DoesNotContain("text: ", Play.Screen());
		Assert.Equal(0f, Engine.ActiveObjects.First(g => g.name == "Credit").audio.volume);
		Assert.True(Engine.ActiveObjects.First(g => g.name == "Fadeout").renderer.material.color.a > 0.2f);
		Assert.Contains(("texture", "Graphics/Zalneno_logo_1"), Engine.Screen);
		Fire1();
		// After the Normal credits, Fire1 leads to story 52 rather than the logo.
		Assert.Equal(("Adventure", 52), (Scene, GameData.StageNo));
	}

	[Fact]
	public void CreditsAfterHardUnlockItsAchievementAndReturnToTheLogo()
	{
		GameData.StageNo = 51;
		GameData.Difficult = 2;
		Start("Credit");
		Assert.True(GameData.GetTrackRecordFlg(1));
		Assert.False(GameData.GetTrackRecordFlg(0));
		Do("wait 20");
		Fire1();
		// After the Hard credits, Fire1 goes back to the logo scene.
		Assert.Equal("TitleInitialize", Scene);
	}
}
