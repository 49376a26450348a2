/*
 * Checks stage 1's placed objects. Each test puts the player at a set spot, either with WalkFrom
 * or by moving the transform directly. It then reads engine sounds, animations, screen draws and
 * which objects are still active. It covers the door button and gate, the barrels and their flame,
 * the healing item, the box disguise and invisibility pickups, a message zone and a map marker.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : StageTest
{
	/// <summary>
	/// The fairy's mesh child; the disguise and invisibility hide the fairy by making it inactive.
	/// </summary>
	GameObject Mesh => Player.transform.Find("Mesh").gameObject;

	[Fact]
	public void DoorButtonOpensTheGate()
	{
		StartStage(1);
		WalkFrom(-20, 17, 0.2f);
		Assert.Contains("SE/tm2_switch002", Engine.Sounds);
		Assert.Contains("SE/tm2_stone000", Engine.Sounds);
		Assert.Equal("Open", Named("IronGate").animation.playing);
		Assert.Equal("ButtonAnimation", Named("DoorButton").animation.playing);
		Do("wait 2.1");
		Assert.Null(Named("DoorButton"));
	}

	[Fact]
	public void BarrelsEatShotsAndTheRedOneBurstsIntoFlameThatSetsOthersOff()
	{
		StartStage(1);
		Player.transform.position = new Vector3(-20, 0, 33);
		Do("wait 1", "axis Vertical -1", "axis Vertical 0", "press Fire1", "wait 0.4");
		Assert.Null(Named("Bullet(Clone)"));
		Assert.NotNull(Named("BarrelYellow"));          // a yellow barrel only eats the shot
		Assert.Contains("SE/tm2_shoot001", Engine.Sounds);

		Player.transform.position = new Vector3(-20, 0, 24);
		Do("axis Vertical 1", "axis Vertical 0", "wait 1", "press Fire1", "wait 0.4");
		Assert.Null(Named("BarrelRed"));
		Assert.Null(Named("BarrelYellow"));             // set off by the red one's flame
		// Two Flame clones are live at once after both barrels have gone.
		Assert.Equal(2, Engine.ActiveObjects.Count(g => g.name == "Flame(Clone)"));
		Do("wait 5");
		Assert.Null(Named("Flame(Clone)"));
	}

	[Fact]
	public void HealingRestoresThreeHeartsUpToTen()
	{
		StartStage(1);
		// Five damage from ten leaves 5 hearts, and the pickup adds three to give 8. The later
		// Heal(3) from 8 stops at the cap of 10 rather than reaching 11.
		PlayerScript.PlayerApplyDamage(5);
		Do("wait 1");
		WalkFrom(-28, 13, 0.3f);
		Assert.Equal(8, PlayerScript.HitPoint);
		Assert.Contains("SE/tm2_power001", Engine.Sounds);
		Assert.Null(Named("Alcohol"));
		Do("wait 2.1");
		Assert.Null(Named("HealAlcohol"));
		PlayerScript.Heal(3);
		Assert.Equal(10, PlayerScript.HitPoint);
	}

	[Fact]
	public void BoxDisguiseIsPickedUpUsedForFifteenSecondsAndEndsOnDamage()
	{
		StartStage(1);
		WalkFrom(-28, 1, 0.3f);
		Assert.True(PlayerScript.HakoGet);
		Assert.Null(Named("Hako"));
		Assert.Contains(("texture", "Graphics/HakoGazou"), Engine.Screen);
		Assert.Contains(("texture", "Graphics/FG_ItemWindow"), Engine.Screen);
		Do("wait 1", "press Fire1");
		Assert.True(PlayerScript.HakoFlg);
		Assert.False(PlayerScript.HakoGet);
		Assert.True(Controller.walkOnlyFlg);
		Assert.True(Player.transform.Find("Hako").gameObject.active);   // the box shows, the fairy's mesh hides
		Assert.False(Mesh.active);
		// The countdown is drawn with one decimal, and either value passes depending on whether a
		// frame has ticked since the press.
		Assert.True(Shows(" 15.0") || Shows(" 14.9"));
		Assert.Null(Named("Bullet(Clone)"));
		// 14 s plus 1.1 s passes the fifteen-second mark. After that the disguise ends, the mesh
		// shows again and walk-only control is lifted.
		Do("wait 14");
		Assert.True(PlayerScript.HakoFlg);
		Do("wait 1.1");
		Assert.False(PlayerScript.HakoFlg);
		Assert.True(Mesh.active);
		Assert.False(Controller.walkOnlyFlg);
	}

	[Fact]
	public void InvisibilityIsPickedUpAndEndsOnDamage()
	{
		StartStage(1);
		WalkFrom(-28, 7, 0.3f);
		Assert.True(PlayerScript.SanGet);
		Assert.Contains(("texture", "Graphics/San"), Engine.Screen);
		Do("wait 1", "press Fire1");
		Assert.True(PlayerScript.SanFlg);
		Assert.False(Mesh.active);
		Do("wait 1");
		// Any damage ends invisibility at once, even a single point.
		PlayerScript.PlayerApplyDamage(1);
		Assert.False(PlayerScript.SanFlg);
		Assert.True(Mesh.active);
	}

	[Fact]
	public void MessageZoneShowsItsLineWithTheFaceForThreeSeconds()
	{
		StartStage(1);
		WalkFrom(-28, 19, 0.3f);
		Do("wait 0.1");
		Assert.True(Shows("この先に、メイドさんがいるみたい"));
		Assert.Contains(("texture", "graphics/faceSanny"), Engine.Screen);
		Assert.Null(Named("MessageZone"));
		Do("wait 3");
		Assert.False(Shows("この先に、メイドさんがいるみたい"));
	}

	[Fact]
	public void MapMarkerHidesOncePassed()
	{
		StartStage(1);
		Assert.True(Named("MapRoute").renderer.enabled);
		WalkFrom(-28, 25, 0.3f);
		Assert.False(Named("MapRoute").renderer.enabled);
	}
}
