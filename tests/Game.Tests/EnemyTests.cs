/*
 * Drives stages through scripted input and checks how the enemies behave: the maid fairy's patrol,
 * its chase and shots once it sees the player, what beating it records, the kedama's patrol,
 * charge and shots, and the surveillance camera's call area. Each test starts a stage, moves the
 * player by setting its position, lets time pass with wait commands, then asserts positions, the
 * GameData and PlayerScript counters, the sounds played and what the screen shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : StageTest
{
	GameObject Fairy => Named("Enemy");
	/// <summary>
	/// The tests take an active ManaRegeneration child under the fairy as the sign that it is
	/// chasing.
	/// </summary>
	bool Chasing => Fairy.transform.Find("ManaRegeneration").gameObject.active;

	[Fact]
	public void MaidFairyWalksItsRouteAndWaits()
	{
		StartStage(15);
		Do("wait 3");
		// Precision 0 compares after rounding to whole metres, so any z that rounds to 44 passes.
		Assert.Equal(44f, Fairy.transform.position.z, 0);   // towards its first point at 1.3 m/s
		Do("wait 2");
		Assert.Equal(46f, Fairy.transform.position.z, 1);   // waiting there
		Do("wait 2");
		Assert.True(Fairy.transform.position.z < 46f);      // on to the second point
		Assert.False(Chasing);
		Assert.True(Shows("5"));                            // the warning counter is untouched

		StartStage(1);
		Enemy1Script maid = Fairy.GetComponent<Enemy1Script>();
		// With only the first point left, the fairy should end at z 46 again after six seconds.
		maid.ai = new[] { maid.ai[0] };                     // one point, walked back and forth
		maid.startFlg = false;
		Do("wait 6");
		Assert.Equal(46f, Fairy.transform.position.z, 1);
		NoErrors();
	}

	[Fact]
	public void MaidFairySeesChasesAndShootsThenLosesThePlayer()
	{
		StartStage(15);
		// This spot lies where the fairy sees the player within 0.1 s, and the first sighting
		// takes the warning count from 5 to 4.
		Player.transform.position = new Vector3(30, 0, 48);
		Do("wait 0.1");
		Assert.True(Chasing);
		Assert.Contains("SE/se_maoudamashii_retro08", Engine.Sounds);
		Assert.Equal(4, PlayerScript.Warning);
		Assert.True(Shows("4"));
		Do("wait 2");
		Assert.Contains(Engine.ActiveObjects, g => g.name == "BulletEnemy(Clone)");
		Do("wait 0.5");
		Assert.Equal(9, PlayerScript.HitPoint);

		// Three seconds after the player jumps far away the fairy still chases, and by nine it has
		// stopped; the warning count stays at 4.
		Player.transform.position = new Vector3(-60, 0, 0);
		Do("wait 3");
		Assert.True(Chasing);
		Do("wait 6");
		Assert.False(Chasing);
		Assert.Equal(4, PlayerScript.Warning);
	}

	[Fact]
	public void MaidFairyBeatenByShotsRestsAndCounts()
	{
		StartStage(1);
		Player.transform.position = new Vector3(30, 0, 47);
		Do("axis Vertical -1", "axis Vertical 0");
		// Seven shots, one second apart, then half a second for the last one to land.
		for (int i = 0; i < 7; i++) Do("wait 1", "press Fire1");
		Do("wait 0.5");
		Assert.Equal(1, GameData.GameMaidFairyNumPlus);
		Assert.True(Fairy.transform.Find("Sparkle Rising 2").gameObject.active);
		Assert.Contains("SE/pichu2", Engine.Sounds);
		Assert.False(Shows("4"));                            // no warnings before stage 15
		Assert.DoesNotContain(("texture", "graphics/FG_Frandre"), Engine.Screen);
		Assert.Equal(1f, Fairy.transform.Find("Mesh/Body").renderer.materials[1].color.a);   // the flash left the face alone
	}

	[Fact]
	public void KedamaPatrolsChargesShootsAndIsBeaten()
	{
		StartStage(1);
		Do("wait 2");
		Assert.True(Named("EnemyKedamaSmall").transform.position.z > 1.5f);
		Player.transform.position = new Vector3(90, 0, 10);
		Do("wait 2");
		Assert.Equal(9, PlayerScript.HitPoint);            // it charged into the player
		Player.transform.position = new Vector3(95, 0, 10);
		Do("wait 1");                                      // its first shot comes 5 s into the stage
		Assert.Contains(Engine.ActiveObjects, g => g.name == "BulletEnemy(Clone)");

		// Zeroed here so that the count checked below covers only this kill.
		GameData.GameKedamaNumPlus = 0;
		GameObject kedama = Named("EnemyKedamaSmall");
		Player.transform.position = kedama.transform.position + new Vector3(0, 0, 4);
		Do("axis Vertical -1", "axis Vertical 0");
		// Up to eight shots 1.1 s apart, stopping early once the kedama is gone.
		for (int i = 0; i < 8 && Named("EnemyKedamaSmall") != null; i++) Do("wait 1.1", "press Fire1");
		Do("wait 0.5");
		Assert.Null(Named("EnemyKedamaSmall"));
		Assert.Equal(1, GameData.GameKedamaNumPlus);
		Assert.NotNull(Named("Lost(Clone)"));
	}

	[Fact]
	public void SurveillanceCameraSweepsAndCallsTheFairiesInItsArea()
	{
		StartStage(1);
		Do("wait 2");
		Assert.True(Named("SurveillanceCamera").transform.position.x > 31);
		// The player starts 3 m on the near side in z, then makes a 0.1 s forward move in front of
		// the camera.
		Player.transform.position = Named("SurveillanceCamera").transform.position - new Vector3(0, 0, 3);
		Assert.DoesNotContain("SE/A1_02045", Engine.Sounds);
		Do("axis Vertical 1", "wait 0.1", "axis Vertical 0");
		Do("wait 0.2");
		Assert.Contains("SE/A1_02045", Engine.Sounds);
		Assert.NotNull(Named("CallArea"));
		Assert.True(Chasing);
		Do("wait 1");
		// One second later the call area has gone again.
		Assert.Null(Named("CallArea"));
	}
}
