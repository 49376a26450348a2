/*
 * Checks what happens on stages 15 and 20 once the player's warnings run out: Frandre's greeting,
 * the achievement flag and its posted log line, her arrival, music and countdown, her defeat, her
 * leaving unbeaten after forty seconds, and four of her on hard. LastWarning leaves one warning
 * and puts the player where the maid fairy sees them, so that chase takes the count to zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FrandreTests : StageTest
{
	GameScript Game => Named("GameSystem").GetComponent<GameScript>();
	GameObject[] Frandres => Engine.ActiveObjects.Where(g => g.name == "Frandre(Clone)").ToArray();

	/// <summary>The last warning goes with the maid fairy's first chase.</summary>
	void LastWarning()
	{
		PlayerScript.Warning = 1;
		Player.transform.position = new Vector3(30, 0, 48);
		Do("wait 0.1");
		Assert.Equal(0, PlayerScript.Warning);
	}

	[Fact]
	public void WhenTheWarningsRunOutFrandreComesPlaysAndCanBeBeaten()
	{
		StartStage(15);
		LastWarning();
		Assert.True(Shows("ここにいたのね、遊ぼうよ"));
		Assert.True(GameData.GetTrackRecordFlg(4));
		Assert.Contains(output, l => l.StartsWith("log: tweet: 【実績解除】"));
		Player.transform.position = new Vector3(-6, 0, 22.5f);
		Do("wait 3.5");
		GameObject frandre = Assert.Single(Frandres);
		Assert.True(Vector3.Distance(new Vector3(-6, 0, 20), frandre.transform.position) < 0.5f);
		Assert.Equal("BGM/owen", Engine.Sounds.Last());
		Do("wait 2");
		// The countdown text is a space, then 37 or 38, then one decimal.
		Assert.Contains(Engine.Screen, d => System.Text.RegularExpressions.Regex.IsMatch(d.text, @"^ 3[78]\.\d$"));   // the 40 s countdown
		Assert.Equal(7, PlayerScript.HitPoint);             // Lavateinn

		// The damage is sent straight to her as a message, with no shot fired.
		frandre.SendMessage("ApplyEnemyDamege", 100);
		Do("wait 0.2");
		Assert.Equal(1f, frandre.transform.Find("Mesh/Body").renderer.materials[1].color.a);  // the flash left the face alone
		Assert.True(GameData.GetTrackRecordFlg(2));
		// After she goes, the warning count is back at 5 and the stage music plays again.
		Do("wait 3.5");
		Assert.Empty(Frandres);
		Assert.Equal(1, GameData.GameFrandreNumPlus);
		Assert.Equal(5, PlayerScript.Warning);
		Assert.Equal("BGM/sndSan", Engine.Sounds.Last());
	}

	[Fact]
	public void AfterFortySecondsSheLeavesUnbeaten()
	{
		StartStage(20);
		LastWarning();
		Player.transform.position = new Vector3(-100, 0, 0);   // too far for her to reach in time
		Do("wait 3.6");
		Assert.Single(Frandres);
		Do("wait 40");
		bool said = false;
		// Checks every 0.1 s, for at most four seconds, until her parting line shows.
		for (int i = 0; i < 40 && !said; i++) { Do("wait 0.1"); said = Shows("また、遊んでね"); }
		Assert.True(said);
		Do("wait 3.1");
		Assert.Empty(Frandres);
		Assert.Equal(0, GameData.GameFrandreNumPlus);
		Assert.Equal(5, PlayerScript.Warning);
		Assert.False(GameData.GetTrackRecordFlg(2));
	}

	[Fact]
	public void OnHardFourOfAKindAppear()
	{
		// The second argument is the difficulty; 2 is Hard, as in the difficulty menu.
		StartStage(15, 2);
		LastWarning();
		Do("wait 3.6");
		Assert.Equal(4, Frandres.Length);
		Do("wait 0.1");
		Assert.True(Shows("禁忌「フォーオブアカインド」"));
	}
}
