/*
 * Gives every test class a fresh, isolated game. The constructor points the config home at a new
 * temp folder and clears the ranking server variable. It then resets every static field of
 * GameData before resetting the engine and registering the scenes, and Dispose deletes the folder
 * afterwards. Helpers drive play through Play.Run text commands and read back the engine's screen,
 * the log output and the decrypted save files. Because GameData, the engine and the environment
 * variables are process-wide, test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh world with its own save folder and plays through host's scenes.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string home = Path.Combine(Path.GetTempPath(), "fairy-" + Guid.NewGuid().ToString("N"));
	protected readonly List<string> output = new List<string>();

	protected GameTest()
	{
		Directory.CreateDirectory(home);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
		Environment.SetEnvironmentVariable("RANKING_SERVER_URL", null);
		// Flag arrays and int lists are emptied in place rather than replaced. Any other writable
		// field gets an empty string or a new default instance of its type, which is zero for
		// numbers. Const and readonly fields are left alone.
		foreach (FieldInfo f in typeof(GameData).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			object v = f.GetValue(null);
			if (v is bool[] flags) Array.Clear(flags);
			else if (v is List<int> pool) pool.Clear();
			else if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType == typeof(string) ? "" : Activator.CreateInstance(f.FieldType));
		}
		// The loop above zeroes these, so they are put back to 1 after it.
		GameData.HorizontalInvert = GameData.VerticalInvert = 1;
		Engine.Reset();
		Engine.Output = output.Add;
		Scenes.Register();
	}

	public void Dispose() => Directory.Delete(home, true);

	protected void Start(string scene)
	{
		Engine.Load(scene);
		Engine.Frame();
	}

	protected void Do(params string[] commands)
	{
		// Play.Run returns null when a command succeeds, so any other result fails the test at
		// that command.
		foreach (string c in commands) Assert.Null(Play.Run(c));
	}

	protected void Down(int n = 1) { for (int i = 0; i < n; i++) Do("axis Vertical -1", "axis Vertical 0"); }
	protected void Up(int n = 1) { for (int i = 0; i < n; i++) Do("axis Vertical 1", "axis Vertical 0"); }
	protected void Fire1() => Do("press Fire1");

	/// <summary>The scene was loaded on the way (StageInitialize loads the stage in the same frame).</summary>
	protected bool Passed(string scene) => output.Contains("== scene " + scene + " ==");
	protected string Scene => Application.loadedLevelName;
	protected string ScreenText => Play.Screen();
	protected bool Shows(string text) => Engine.Screen.Any(d => d.text.Contains(text));
	protected string SavePath(string file) => Path.Combine(home, "fairyGameData", file);
	/// <summary>
	/// Each stored line is decrypted on its own with GameData.SaveLoadPassword, so an index into
	/// the result is the same line of the file.
	/// </summary>
	protected string[] SaveLines(string file) => File.ReadAllLines(SavePath(file)).Select(l => GameData.DecryptString(l, GameData.SaveLoadPassword)).ToArray();
	protected void NoErrors() => Assert.DoesNotContain(output, l => l.StartsWith("error:"));
}
