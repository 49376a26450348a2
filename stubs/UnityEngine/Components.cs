// Stand-in for the Unity engine (not the engine itself): assets and built-in components, plain.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Assets are blank placeholders named by their Resources path.</summary>
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class GUISkin : Object { }
	public class Font : Object { }
	public class AnimationClip : Object
	{
		public float length;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
		/// <summary>
		/// Only "_Color" changes the colour here, and other property names are ignored, while Unity
		/// stores any named property on the material.
		/// </summary>
		public void SetColor(string property, Color value) { if (property == "_Color") color = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material("Default");
		public Material[] sharedMaterials;
		bool instanced;
		Material[] instances;

		/// <summary>The object's own copy of its material, named "&lt;material&gt; (Instance)".</summary>
		public Material material
		{
			get
			{
				if (!instanced) { sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" }; instanced = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; instanced = true; }
		}
		public Material[] materials
		{
			get
			{
				if (instances == null)
					instances = (sharedMaterials ?? new[] { sharedMaterial }).Select(m => new Material(m) { name = m.name + " (Instance)" }).ToArray();
				return instances;
			}
		}
		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.instanced = false;
			r.instances = null;
			return r;
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1;
		public int layer;
	}

	/// <summary>Holds clips by name; the clips are blank, so a play ends at once.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : null;
		public void AddClip(AnimationClip c, string name) => states[name] = new AnimationState { name = name, clip = c };
		public bool Play(string name)
		{
			if (!states.ContainsKey(name)) return false;
			playing = name;
			return true;
		}
		/// <summary>
		/// No fade happens here: the clip just becomes the playing one, while Unity blends into it
		/// over a short time.
		/// </summary>
		public void CrossFade(string name) => Play(name);
		internal override Component Copy()
		{
			Animation a = (Animation)base.Copy();
			a.states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, clip = p.Value.clip, speed = p.Value.speed, layer = p.Value.layer });
			return a;
		}
	}

	public class AudioSource : Behaviour
	{
		float vol = 1;
		public float volume { get => vol; set => vol = Mathf.Clamp(value, 0f, 1f); }
		public AudioClip clip;
		public bool loop, mute;
		public bool isPlaying;

		public void Play()
		{
			if (clip == null) return;
			// isPlaying stays true here until Stop, even for a clip that is not looped; in Unity
			// it turns false when the clip ends.
			isPlaying = true;
			Engine.Played(clip);
		}
		public void Stop() => isPlaying = false;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip != null) Engine.Played(clip);
		}
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor = Color.black;
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public TextAnchor anchor;
		public float characterSize = 1;
		public FontStyle fontStyle;
	}
}
