// Stand-in for the Unity engine (not the engine itself): immediate-mode GUI, input, time, scenes,
// resources and logging. Nothing is drawn: each label, button and texture of a frame is recorded,
// and clicks and slides come from the program.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUILayoutOption { }

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static Matrix4x4 matrix;
		public static GUISkin skin;

		public static void Label(Rect position, string text) => Engine.Drawn("label", text);
		public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill, true);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			if (image != null) Engine.Drawn("texture", image.name);
		}
		public static bool Button(Rect position, string text) => Engine.Button(text);
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => Engine.Slider(value, leftValue, rightValue);
		/// <summary>A grid of buttons: answers the index of the cell clicked, else the one selected.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => Engine.Choice(selected, texts);
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) => Engine.Drawn("label", text);
		public static bool Button(string text, params GUILayoutOption[] options) => Engine.Button(text);
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => Engine.Slider(value, leftValue, rightValue);
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) => Engine.Choice(selected, texts);
		public static void FlexibleSpace() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
	}

	/// <summary>Buttons, keys and axes are set by the program that runs the frames.</summary>
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static string inputString { get; internal set; } = "";

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static bool GetKeyDown(string name) => down.Contains(name);
		/// <summary>Every button and axis reads as released until it is pressed or set again.</summary>
		public static void ResetInputAxes()
		{
			held.Clear();
			down.Clear();
			axes.Clear();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		internal static float fixedDeltaTime = 1f / 60f;
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1f;
		internal static int frameCount;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>Takes effect after the current frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		/// <summary>Adds the scene's objects at the next frame; loadedLevelName stays.</summary>
		public static void LoadLevelAdditive(string name) => Engine.pendingAdditive.Add(name);
		public static void Quit() => Engine.quitRequested = true;
	}

	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		/// <summary>The art and sound are not here: a blank asset of the asked type, named by its path.</summary>
		public static Object Load(string path, Type type)
		{
			if (!loaded.TryGetValue((path, type), out Object asset))
			{
				asset = type == typeof(Material) ? new Material(path) : (Object)Activator.CreateInstance(type);
				asset.name = path;
				loaded[(path, type)] = asset;
			}
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message == null ? "Null" : message.ToString());
	}

	/// <summary>Editor gizmos: nothing is drawn.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}
}
