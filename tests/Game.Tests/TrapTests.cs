/*
 * Exercises stage 1 traps by placing or walking the player, advancing time with waits or single
 * frames, then checking hit points, sounds, whether trap objects are gone and the controller's
 * state. The player starts each test at 10 hit points, so each loss is read against 10.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrapTests : StageTest
{
	[Fact]
	public void NeedlesRiseAndFallAndCostAHeart()
	{
		StartStage(1);
		GameObject needle = Named("Needle");
		// After 1.5 s the needle sits at its low point, y at or below -1.9.
		Do("wait 1.5");
		Assert.True(needle.transform.position.y <= -1.9f);
		Player.transform.position = new Vector3(-4, 0, 4);
		Do("wait 1");
		Assert.Equal(10, PlayerScript.HitPoint);      // down: it passes under the player
		Do("wait 1.5");
		Assert.Equal(9, PlayerScript.HitPoint);       // up again
		Assert.Contains("SE/tm2_slash001", Engine.Sounds);
		// A needle that hits is removed from the scene.
		Assert.Null(Named("Needle"));
		NoErrors();
	}

	[Fact]
	public void DaggerFliesWhenItsAreaIsEntered()
	{
		StartStage(1);
		GameObject dagger = Named("Dagger");
		Do("wait 1");
		// The dagger stays at x -7 until its area is entered.
		Assert.Equal(-7f, dagger.transform.position.x);
		WalkFrom(-4, 7, 0.4f);
		Assert.Contains("SE/tm2_metalhit000", Engine.Sounds);
		Do("wait 1");
		Assert.Equal(9, PlayerScript.HitPoint);
		Assert.Null(Named("Dagger"));
	}

	[Fact]
	public void BallRollsFromItsStartAndHitsForTen()
	{
		StartStage(1);
		GameObject fairy = Named("Enemy");
		// The fairy is moved to z 18, into the ball's path, so both it and the player are hit.
		fairy.transform.position = new Vector3(-6, 0, 18);
		PlayerScript player = PlayerScript;
		WalkFrom(-4, 15, 0.3f);
		Do("wait 1");
		Assert.Equal(1, GameData.GameMaidFairyNumPlus);  // the fairy in its way took 10
		// The ten-point hit takes the player from 10 to 0.
		Assert.Equal(0, player.HitPoint);
		Assert.Contains("SE/tm2_stone000", Engine.Sounds);
	}

	[Fact]
	public void BookcaseFallsOnWhoeverEntersAndCostsThree()
	{
		StartStage(1);
		Player.transform.position = new Vector3(-4, 0, 23);
		Do("axis Vertical 1");
		// Frames are stepped one at a time, at most 60, until the damage flag rises, so the
		// following wait is timed from the hit.
		for (int i = 0; i < 60 && !PlayerScript.DamageFlg; i++) Engine.Frame();
		Do("axis Vertical 0", "wait 0.35");                 // its 0.3 s flash is over
		// 10 minus the bookcase's 3 leaves 7.
		Assert.Equal(7, PlayerScript.HitPoint);
		Assert.Equal("BookcaseAnimation", Named("Bookcase").animation.playing);
		Assert.False(PlayerScript.DamageFlg);
		// Material 1 keeps full alpha while the body flashes.
		Assert.Equal(1f, Player.transform.Find("Mesh/Body").renderer.materials[1].color.a);   // the face is left alone
		PlayerScript.PlayerApplyDamage(1);
		Do("wait 0.1");
		Assert.True(PlayerScript.DamageFlg);                // a hit right after gets its own flash
	}

	[Fact]
	public void SlowZoneHalvesTheWalkWhileInside()
	{
		StartStage(1);
		WalkFrom(-12, 0, 0.5f);
		// The walk speed of 6 is halved to 3 inside the zone and goes back to 6 after the player
		// leaves it.
		Assert.Equal(3f, Controller.walkSpeed);
		Do("axis Vertical 1", "wait 2", "axis Vertical 0");
		Assert.Equal(6f, Controller.walkSpeed);
		Assert.InRange(Player.transform.position.z, 7f, 10f);
	}

	[Fact]
	public void TeleporterMovesThePlayerToItsDestination()
	{
		StartStage(1);
		WalkFrom(-12, 9, 0.3f);
		Assert.Equal(-12f, Player.transform.position.x);
		Assert.InRange(Player.transform.position.z, -10f, -9f);
	}

	[Fact]
	public void ConveyorCarriesThePlayerWithItsControlStopped()
	{
		StartStage(1);
		WalkFrom(-12, 16, 0.4f);
		Assert.True(Controller.playerStop);
		float z = Player.transform.position.z;
		Do("axis Vertical 1", "wait 0.5");
		// Pushing forward leaves z unchanged while the belt drives x below -13.
		Assert.Equal(z, Player.transform.position.z);
		Assert.True(Player.transform.position.x < -13);
		Do("wait 1", "axis Vertical 0");
		Assert.False(Controller.playerStop);
	}

	[Fact]
	public void ShadowsCostFiveAndTwo()
	{
		StartStage(1);
		WalkFrom(-20, 0, 0.5f);
		Do("wait 3");
		// The large shadow takes 5, leaving 5, and the small one takes 2 more, leaving 3.
		Assert.Equal(5, PlayerScript.HitPoint);
		WalkFrom(-20, 8, 0.7f);
		Do("wait 3");
		Assert.Equal(3, PlayerScript.HitPoint);
	}

	[Fact]
	public void AShotEndsTheSmallShadow()
	{
		StartStage(1);
		Do("wait 1");
		WalkFrom(-20, 8, 0.55f);
		// Tapping left faces the player toward the shadow before firing, and the unchanged 10
		// shows it never touched the player.
		Do("axis Horizontal -1", "axis Horizontal 0", "press Fire1", "wait 0.5");
		Assert.Null(Named("ShadowSmallEnemy"));
		Assert.Contains("SE/tm2_slash003", Engine.Sounds);
		Assert.Equal(10, PlayerScript.HitPoint);
	}
}
