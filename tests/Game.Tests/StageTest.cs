using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Starts a stage as the loading scene does; helpers to find its objects and move the player.</summary>
public abstract class StageTest : GameTest
{
	protected void StartStage(int stage, int difficult = 1)
	{
		GameData.StageNo = stage;
		GameData.Difficult = difficult;
		Start("StageInitialize");
		Do("wait 0.1");
		Assert.Equal("Stage" + stage.ToString("00"), Scene);
	}

	protected GameObject Named(string name) => Engine.ActiveObjects.FirstOrDefault(g => g.name == name);
	protected GameObject Player => Named("Player");
	protected PlayerScript PlayerScript => Player.GetComponent<PlayerScript>();
	protected ThirdPersonController Controller => Player.GetComponent<ThirdPersonController>();

	/// <summary>Puts the player at a spot of the layout, then walks north for the given seconds.</summary>
	protected void WalkFrom(float x, float z, float seconds)
	{
		Player.transform.position = new Vector3(x, 0, z);
		Do("axis Vertical 1", "wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture), "axis Vertical 0");
	}
}
