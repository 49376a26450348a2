// Stand-in for the Unity engine (not the engine itself): the runtime. It keeps the scene's
// objects, loads scenes from builders that the program registers, and runs frames: Awake, Start,
// FixedUpdate with the physics, Update, coroutines, OnGUI, then the frame's destroys and loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builders of the scenes, by the name Application.LoadLevel uses.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>Receives "log: ...", "sound: ...", "error: ..." and "== scene NAME ==" lines.</summary>
		public static Action<string> Output = s => { };
		public static bool Quitted { get; private set; }

		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static string pendingLevel;
		internal static readonly List<string> pendingAdditive = new List<string>();
		internal static bool quitRequested;
		static bool building;
		static float fixedTime;
		static readonly List<Object> destroyQueue = new List<Object>();
		static List<(string kind, string text)> drawing = new List<(string, string)>();
		static string click;
		static readonly Dictionary<int, float> slides = new Dictionary<int, float>();
		static int sliderCount;
		static HashSet<string> previous = new HashSet<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>What the last frame's OnGUI drew: ("label"|"button"|"selected"|"texture"|"slider", text).</summary>
		public static List<(string kind, string text)> Screen { get; private set; } = new List<(string, string)>();
		/// <summary>The labels of the last frame with the colour each was drawn in.</summary>
		public static List<(string text, Color color)> Labels { get; private set; } = new List<(string, Color)>();
		static List<(string, Color)> labelling = new List<(string, Color)>();
		/// <summary>Every clip played since the last Reset, by name.</summary>
		public static readonly List<string> Sounds = new List<string>();

		/// <summary>Clears the world, time and input: a fresh start (the tests call it).</summary>
		public static void Reset()
		{
			foreach (GameObject g in Objects.ToList()) g.destroyed = true;
			Objects.Clear();
			destroyQueue.Clear();
			pendingLevel = null; pendingAdditive.Clear();
			quitRequested = false; Quitted = false;
			Time.time = 0; Time.realtimeSinceStartup = 0; Time.timeScale = 1; Time.frameCount = 0; fixedTime = 0;
			Input.ResetInputAxes(); previous.Clear(); Input.inputString = "";
			Screen = new List<(string, string)>(); Sounds.Clear();
			Application.loadedLevelName = "";
			Physics.Reset();
		}

		/// <summary>Loads a scene at once (the first scene).</summary>
		public static void Load(string name) { pendingLevel = name; ApplyLoads(); }

		/// <summary>Marks an object of a scene builder as a prefab: kept out of the scene, copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.isPrefab = true;
			foreach (Transform c in go.transform.children) Prefab(c.gameObject);
			return go;
		}

		// ---- input from the program ----
		public static void Hold(string button) => Input.held.Add(button);
		public static void Release(string button) => Input.held.Remove(button);
		public static void SetAxis(string axis, float value) => Input.axes[axis] = value;
		public static void Type(string text) => Input.inputString = text;
		/// <summary>The next frame's GUI button, toolbar entry or grid cell with this text answers a click.</summary>
		public static void Click(string text) => click = text;
		public static void Slide(int index, float value) => slides[index] = value;
		/// <summary>The UI add-on's click: "OnClick" to the active object of that name.</summary>
		public static bool Tap(string name)
		{
			GameObject go = GameObject.Find(name);
			go?.SendMessage("OnClick");
			return go != null;
		}
		/// <summary>The active objects with their world positions.</summary>
		public static IEnumerable<GameObject> ActiveObjects => Objects.Where(g => g.ActiveInScene).ToList();

		/// <summary>Runs the frames of that many seconds of game time (60 a second).</summary>
		public static void Run(float seconds)
		{
			int n = Math.Max(1, (int)Math.Round(seconds * 60));
			for (int i = 0; i < n && !Quitted; i++) Frame();
		}

		public static void Frame()
		{
			if (Quitted) return;
			ApplyLoads();
			Time.frameCount++;
			Input.down = new HashSet<string>(Input.held.Where(b => !previous.Contains(b)));
			// Every frame here lasts exactly a sixtieth of a second times timeScale, while Unity
			// measures deltaTime from the real time each frame took.
			float dt = 1f / 60f * Time.timeScale;
			Time.time += dt;
			Time.deltaTime = dt;
			// Real time here is only the count of frames over sixty, not the clock that Unity
			// reads, so it moves only while frames run and does not follow timeScale.
			Time.realtimeSinceStartup += 1f / 60f;
			StartPending();
			fixedTime += dt;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f && Time.timeScale > 0)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.deltaTime = dt;
			}
			foreach (NavMeshAgent a in Live().SelectMany(g => g.components.OfType<NavMeshAgent>()).ToList()) a.Step(dt);
			Each("Update");
			RunInvokes();
			RunCoroutines();
			drawing = new List<(string, string)>();
			labelling = new List<(string, Color)>();
			sliderCount = 0;
			GUI.color = Color.white;
			// OnGUI runs once a frame here, while Unity calls it once for each GUI event, at least
			// a layout and a repaint pass, so code that counts its calls sees fewer here.
			Each("OnGUI");
			Screen = drawing;
			Labels = labelling;
			FlushDestroys();
			ApplyLoads();
			click = null;
			slides.Clear();
			Input.inputString = "";
			previous = new HashSet<string>(Input.held);
			if (quitRequested)
			{
				Quit();
			}
		}

		/// <summary>OnApplicationQuit to every script, then no more frames.</summary>
		public static void Quit()
		{
			if (Quitted) return;
			Each("OnApplicationQuit", all: true);
			Quitted = true;
		}

		static List<GameObject> Live() => Objects.Where(g => g.ActiveInScene).ToList();

		static IEnumerable<MonoBehaviour> Scripts(bool all = false) =>
			Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed && (all || (b.enabled && b.started))).ToList();

		static void Each(string message, bool all = false)
		{
			foreach (MonoBehaviour b in Scripts(all))
				if (!b.IsDead && b.gameObject.ActiveInScene) Call(b, message, null);
		}

		static void ApplyLoads()
		{
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				if (!Scenes.TryGetValue(name, out Action build)) Output("scene " + name + " is not built yet");
				else
				{
					foreach (GameObject g in Objects.ToList()) Kill(g);
					Objects.Clear();
					destroyQueue.Clear();
					Physics.Reset();
					Application.loadedLevelName = name;
					Output("== scene " + name + " ==");
					Build(build);
				}
			}
			foreach (string name in pendingAdditive.ToList())
			{
				pendingAdditive.Remove(name);
				if (Scenes.TryGetValue(name, out Action build)) Build(build);
				else Output("scene " + name + " is not built yet");
			}
		}

		static void Build(Action build)
		{
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject g in Objects.ToList()) Wake(g);
		}

		internal static void Register(GameObject go) => Objects.Add(go);

		/// <summary>Awake for the scripts of an active object that have not had it.</summary>
		internal static void Wake(GameObject go)
		{
			if (building || !go.ActiveInScene) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake", null);
			}
		}

		static void StartPending()
		{
			foreach (MonoBehaviour b in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (b.started || !b.awoken || !b.enabled || b.IsDead) continue;
				b.started = true;
				Call(b, "Start", null);
			}
		}

		internal static MethodInfo FindMethod(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
			for (Type s = t; s != null && m == null; s = s.BaseType)
				m = s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(t, name)] = m;
		}

		/// <summary>Calls a script's method by name (with its argument when it takes one); an exception is reported, not thrown.</summary>
		internal static void Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null) return;
			try
			{
				object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e) StartCoroutine(b, e, null);
			}
			catch (TargetInvocationException e)
			{
				Output("error: " + b.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}

		/// <summary>A message from the physics to every script of the object.</summary>
		internal static void Send(GameObject go, string message, object arg)
		{
			if (go.IsDead) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (b.awoken && !b.destroyed) Call(b, message, arg);
		}

		// ---- coroutines and invokes ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, methodName = name };
			c.stack.Push(routine);
			c.startFrame = Time.frameCount;
			owner.coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Output("error: coroutine of " + c.owner.GetType().Name + ": " + e);
					c.done = true;
					return;
				}
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waitFor = y is WaitForSeconds w ? (object)(Time.time + w.seconds) : y;
				return;
			}
		}

		static void RunCoroutines()
		{
			foreach (MonoBehaviour b in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				foreach (Coroutine c in b.coroutines.ToList())
				{
					if (c.done || c.startFrame == Time.frameCount || b.IsDead || !b.gameObject.ActiveInScene) continue;
					if (c.waitFor is float until && Time.time < until - 1e-5f) continue;
					if (c.waitFor is Coroutine other && !other.done) continue;
					if (c.waitFor is WWW www) www.Wait();
					Advance(c);
				}
				b.coroutines.RemoveAll(c => c.done);
			}
		}

		internal static void StopCoroutinesOf(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) b.StopAllCoroutines();
		}

		static void RunInvokes()
		{
			foreach (MonoBehaviour b in Scripts())
			{
				for (int i = 0; i < b.invokes.Count; i++)
				{
					(string method, float next, float rate) inv = b.invokes[i];
					if (Time.time < inv.next) continue;
					b.invokes[i] = (inv.method, inv.next + Math.Max(inv.rate, 1e-3f), inv.rate);
					Call(b, inv.method, null);
					if (i >= b.invokes.Count) break;
				}
			}
		}

		// ---- destroy and instantiate ----
		internal static void Destroy(Object o)
		{
			if (o is null || o.IsDead || destroyQueue.Contains(o)) return;
			destroyQueue.Add(o);
		}

		static void FlushDestroys()
		{
			foreach (Object o in destroyQueue.ToList())
			{
				// Only OnDestroy is sent here, while Unity first sends OnDisable to the scripts of
				// an active object.
				if (o is GameObject g) { g.transform.SetParentLocal(null); Kill(g); Objects.Remove(g); }
				else if (o is Component c && !c.IsDead)
				{
					if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy", null);
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
		}

		/// <summary>OnDestroy for the object and its children, which are then gone (their fields stay readable).</summary>
		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (b.awoken) Call(b, "OnDestroy", null);
			g.destroyed = true;
			foreach (Transform c in g.transform.children.ToList()) { Kill(c.gameObject); Objects.Remove(c.gameObject); }
		}

		/// <summary>Copies the object with its children and components, named "&lt;name&gt;(Clone)"; references inside the copy point at the copies.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool wasBuilding = building;
			building = true;
			GameObject copy;
			try { copy = CloneNode(source, null, map); }
			finally { building = wasBuilding; }
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values)
			{
				if (!(o is Component comp) || comp is Transform) continue;
				for (Type t = comp.GetType(); t != null && t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(comp);
						if (v is Object r && map.TryGetValue(r, out Object mapped)) f.SetValue(comp, mapped);
						else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
						{
							Array na = (Array)arr.Clone();
							for (int i = 0; i < na.Length; i++)
								if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) na.SetValue(me, i);
							f.SetValue(comp, na);
						}
					}
			}
			foreach (Object o in map.Values) if (o is GameObject g) Wake(g);
			return original is Component oc ? (Object)map[oc] : copy;
		}

		static GameObject CloneNode(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name) { tag = src.tag, activeSelf = src.activeSelf };
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			dst.transform.SetParentLocal(parent);
			foreach (Component c in src.components.Skip(1))
			{
				Component cc = c.Copy();
				cc.gameObject = dst;
				dst.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children.ToList()) CloneNode(child.gameObject, dst.transform, map);
			return dst;
		}

		// ---- what the frame shows ----
		internal static void Log(string text) => Output("log: " + text);
		internal static void Played(AudioClip clip)
		{
			Sounds.Add(clip.name);
			Output("sound: " + clip.name);
		}
		internal static void Drawn(string kind, string text)
		{
			drawing.Add((kind, text));
			if (kind == "label") labelling.Add((text, GUI.color));
		}
		internal static bool Button(string text)
		{
			drawing.Add(("button", text));
			if (click == null || click != text) return false;
			click = null;
			return true;
		}
		internal static int Choice(int selected, string[] texts)
		{
			int chosen = selected;
			for (int i = 0; i < texts.Length; i++)
				if (Button(texts[i])) chosen = i;
			if (chosen >= 0 && chosen < texts.Length) drawing.Add(("selected", texts[chosen]));
			return chosen;
		}
		internal static float Slider(float value, float min, float max)
		{
			int index = sliderCount++;
			if (slides.TryGetValue(index, out float v)) value = Mathf.Clamp(v, Math.Min(min, max), Math.Max(min, max));
			drawing.Add(("slider", index + " " + value.ToString("0.##")));
			return value;
		}
	}
}
