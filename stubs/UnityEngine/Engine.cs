// A plain stand-in for the Unity engine, which can't run here: the frame loop, time, input, the
// screen, levels, saved prefs and ray casts that the game's scripts call, and the Host class through
// which a host program drives it all. Written from what the scripts need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>The scaled time added up since the host was reset.</summary>
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> buttons = new HashSet<string>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		/// <summary>A press lasts one frame here, so it is down on the frame it is held.</summary>
		public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		/// <summary>0 when the key was never set.</summary>
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel(string name) { levelToLoad = name; }

		/// <summary>Opens nothing: prints the address that was asked for.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		/// <summary>Stops nothing: prints that the application was asked to quit.</summary>
		public static void Quit() { Console.WriteLine("Quit"); }

		/// <summary>Writes a blank PNG of the screen's size at the path.</summary>
		public static void CaptureScreenshot(string filename)
		{
			int w = Screen.width, h = Screen.height;
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + w * 3];
				for (int y = 0; y < h; y++)
					z.Write(row, 0, row.Length);
			}
			using (BinaryWriter png = new BinaryWriter(File.Create(filename)))
			{
				png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				byte[] header = new byte[13];
				BigEndian(header, 0, w);
				BigEndian(header, 4, h);
				header[8] = 8;
				header[9] = 2;
				Chunk(png, "IHDR", header);
				Chunk(png, "IDAT", pixels.ToArray());
				Chunk(png, "IEND", new byte[0]);
			}
		}

		static void BigEndian(byte[] into, int at, int value)
		{
			for (int i = 0; i < 4; i++)
				into[at + i] = (byte)(value >> (24 - 8 * i));
		}

		static void Chunk(BinaryWriter png, string type, byte[] data)
		{
			byte[] bytes = new byte[8 + data.Length];
			BigEndian(bytes, 0, data.Length);
			for (int i = 0; i < 4; i++)
				bytes[4 + i] = (byte)type[i];
			data.CopyTo(bytes, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < bytes.Length; i++)
			{
				crc ^= bytes[i];
				for (int k = 0; k < 8; k++)
					crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			png.Write(bytes);
			byte[] end = new byte[4];
			BigEndian(end, 0, (int)~crc);
			png.Write(end);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider of an active scene object whose box the ray enters within the
		/// distance; of two as near, the one that came first.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.Live())
			{
				Collider c = go.collider;
				if (c == null || !c.enabled)
					continue;
				float at = c.Enter(ray);
				if (at >= 0 && at <= distance && at < best)
				{
					best = at;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>Waits that many seconds of scaled time, so it never ends while timeScale is 0.</summary>
	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The scene and the frame loop that the Host steps.</summary>
	static class Engine
	{
		internal class Coroutine
		{
			internal MonoBehaviour owner;
			internal IEnumerator routine;
			internal int frame;
			internal float resumeAt = float.MinValue;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<GameObject> pendingDestroy = new HashSet<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int frame;

		/// <summary>True once Destroy was called on the object or on a parent of it.</summary>
		static bool Going(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (pendingDestroy.Contains(t.gameObject))
					return true;
			return false;
		}

		/// <summary>Active scene objects that are not going.</summary>
		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(go => !go.destroyed && !go.prefab && !Going(go) && go.activeInHierarchy).ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Live().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Calls the method of that name, private or public, if the script has one.</summary>
		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
					null, args.Select(a => a.GetType()).ToArray(), null);
				if (m == null)
					continue;
				try
				{
					object result = m.Invoke(script, args);
					if (result is IEnumerator)
						script.StartCoroutine((IEnumerator)result);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine("error in " + script.GetType().Name + "." + message + ": " + e.InnerException.Message);
				}
				return;
			}
		}

		/// <summary>Steps the routine; false once it has ended.</summary>
		internal static bool Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Console.WriteLine("error in " + c.owner.GetType().Name + " coroutine: " + e.Message);
				return false;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? float.MinValue : Time.time + wait.seconds;
			return true;
		}

		internal static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live.Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in live)
				if (b.awoken && !b.started && b.enabled && !Going(b.gameObject))
				{
					b.started = true;
					Send(b, "Start");
				}

			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy && !Going(b.gameObject))
					Send(b, "Update");

			List<Collider> colliders = Live().Select(go => go.collider).Where(c => c != null && c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach ((Collider a, Collider b) in now)
				if (!touching.Contains((a, b)))
				{
					foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList())
						Send(s, "OnTriggerEnter", b);
					foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList())
						Send(s, "OnTriggerEnter", a);
				}
			touching = now;

			foreach (Coroutine c in coroutines.ToList())
			{
				if (Going(c.owner.gameObject))
					coroutines.Remove(c);
				else if (c.frame != frame && Time.time >= c.resumeAt && !Advance(c))
					coroutines.Remove(c);
			}

			RemoveGoing();

			if (Application.levelToLoad != null)
			{
				string level = Application.levelToLoad;
				Application.levelToLoad = null;
				foreach (GameObject go in objects)
					if (!go.transform.Root().gameObject.keepOnLoad)
						pendingDestroy.Add(go);
				RemoveGoing();
				Application.loadedLevelName = level;
				if (Host.builders.ContainsKey(level))
					Host.builders[level]();
				if (Host.LevelLoaded != null)
					Host.LevelLoaded(level);
			}
			Input.touches.Clear();
			Input.buttons.Clear();
		}

		static void RemoveGoing()
		{
			foreach (GameObject go in objects)
				if (Going(go))
				{
					go.destroyed = true;
					foreach (Component c in go.components)
						c.destroyed = true;
				}
			objects.RemoveAll(go => go.destroyed);
			coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
			pendingDestroy.Clear();
		}

		/// <summary>Copies the object, its components' fields and its children.</summary>
		internal static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject { name = source.name, tag = source.tag, activeSelf = source.activeSelf };
			copies[source] = copy;
			foreach (Component c in source.components)
			{
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.gameObject = copy;
				copy.components.Add(made);
				copies[c] = made;
				foreach (FieldInfo f in Fields(c.GetType()))
					f.SetValue(made, f.GetValue(c));
			}
			Transform from = source.transform, to = copy.transform;
			to.children = new List<Transform>();
			to.parentTransform = null;
			to.parent = parent;
			if (copy.renderer != null)
				copy.renderer.material = new Material { mainTextureOffset = source.renderer.material.mainTextureOffset, mainTextureScale = source.renderer.material.mainTextureScale };
			if (copy.GetComponent<Animation>() != null)
				copy.GetComponent<Animation>().states = new Dictionary<string, AnimationState>();
			objects.Add(copy);
			foreach (Transform child in from.children)
				Copy(child.gameObject, to, copies);
			return copy;
		}

		/// <summary>Points fields that named a part of the original at the same part of the copy.</summary>
		internal static void Remap(Component made, Dictionary<object, object> copies)
		{
			foreach (FieldInfo f in Fields(made.GetType()))
			{
				object value = f.GetValue(made);
				if (value != null && copies.ContainsKey(value))
					f.SetValue(made, copies[value]);
			}
		}

		/// <summary>The fields a component type declares below Component, the engine's own bookkeeping left out.</summary>
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}

	/// <summary>
	/// What only a host program calls: it registers a builder for each level, sets the input and the
	/// screen, and steps frames. Each frame runs, in order: Awake then Start for each new script of
	/// an active object; Update on every enabled script of an active object; OnTriggerEnter on both
	/// sides of each pair of enabled colliders whose boxes begin to overlap; the coroutines; the
	/// removal of destroyed objects; and the level asked for with Application.LoadLevel, if any.
	/// </summary>
	public static class Host
	{
		internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();

		/// <summary>Called with the level's name each time one has loaded.</summary>
		public static Action<string> LevelLoaded;

		/// <summary>Builds the scene of that name when it loads.</summary>
		public static void Register(string level, Action build) { builders[level] = build; }

		/// <summary>Empties the scene, prefs, input, time and builders, and sets the screen to 1280x720.</summary>
		public static void Reset()
		{
			Engine.objects.Clear();
			Engine.pendingDestroy.Clear();
			Engine.coroutines.Clear();
			Engine.touching.Clear();
			PlayerPrefs.ints.Clear();
			Input.touches.Clear();
			Input.axes.Clear();
			Input.buttons.Clear();
			builders.Clear();
			LevelLoaded = null;
			Application.levelToLoad = null;
			Application.loadedLevelName = "";
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.width = 1280;
			Screen.height = 720;
		}

		/// <summary>Runs one frame of that many unscaled seconds.</summary>
		public static void Step(float seconds) { Engine.Step(seconds); }

		/// <summary>A touch beginning at that screen point, for the next frame.</summary>
		public static void Touch(Vector2 position) { Input.touches.Add(new Touch { phase = TouchPhase.Began, position = position }); }

		/// <summary>Holds the axis at that value until it is set again.</summary>
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		/// <summary>Presses the button for the next frame.</summary>
		public static void Press(string button) { Input.buttons.Add(button); }

		/// <summary>Takes the object, with its children, out of the scene to serve as a prefab.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		/// <summary>Every object in the scene, active or not, in the order it came.</summary>
		public static IEnumerable<GameObject> Objects() { return Engine.objects.Where(go => !go.prefab).ToList(); }

		/// <summary>Every int pref that has been set, by key.</summary>
		public static IEnumerable<KeyValuePair<string, int>> Prefs() { return PlayerPrefs.ints.ToList(); }

		/// <summary>The clip that the animation last played, or null.</summary>
		public static string Playing(Animation animation) { return animation.playing; }
	}
}
