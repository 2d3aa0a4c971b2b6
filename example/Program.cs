using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: reads one command a line from standard input, drives the engine stand-in with
/// taps, keys and time, and prints what happens. See README.md for the commands.
/// </summary>
public static class Program
{
	public const float Frame = 0.02f;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Execute(line);
	}

	/// <summary>Empties the engine, registers the scenes and prints each level that loads.</summary>
	public static void Start()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.Reset();
		Scenes.Register();
		Host.LevelLoaded = level => Console.WriteLine("loaded " + level);
	}

	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#"))
			return;
		try
		{
			switch (w[0])
			{
				case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
				case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
				case "prefs":
					foreach (var pref in Host.Prefs())
						Console.WriteLine(pref.Key + " = " + pref.Value);
					break;
				case "load": Application.LoadLevel(w[1]); Host.Step(Frame); break;
				case "tap": Tap(w[1]); break;
				case "wait": Wait(float.Parse(w[1])); break;
				case "axis": Host.SetAxis(w[1], float.Parse(w[2])); break;
				case "button": Host.Press(w[1]); Host.Step(Frame); break;
				case "set": Set(w[1], w[2], w[3]); break;
				case "show": Show(w[1]); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException || e is InvalidCastException)
		{
			Console.WriteLine("bad command: " + line);
		}
	}

	/// <summary>Runs frames of 0.02 s for that many seconds.</summary>
	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
			Host.Step(Frame);
	}

	/// <summary>
	/// Touches for one frame the screen point of the first active object tagged or named so,
	/// preferring one whose collider is enabled.
	/// </summary>
	public static void Tap(string what)
	{
		var found = Host.Objects().Where(go => go.activeInHierarchy && (go.tag == what || go.name == what)).ToList();
		GameObject target = found.FirstOrDefault(go => go.collider != null && go.collider.enabled) ?? found.FirstOrDefault();
		if (target == null || Camera.main == null)
		{
			Console.WriteLine(target == null ? "no active object " + what : "no camera to tap with");
			return;
		}
		Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
		Host.Touch(new Vector2(point.x, point.y));
		Host.Step(Frame);
	}

	/// <summary>The scene object of that name, active or not, or else the first with that tag.</summary>
	static GameObject Find(string what)
	{
		GameObject go = Host.Objects().FirstOrDefault(o => o.name == what) ?? Host.Objects().FirstOrDefault(o => o.tag == what);
		if (go == null)
			Console.WriteLine("no object " + what);
		return go;
	}

	/// <summary>Sets a public field of a script on the object, as an inspector would.</summary>
	static void Set(string what, string field, string value)
	{
		GameObject go = Find(what);
		if (go == null)
			return;
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
		{
			FieldInfo f = script.GetType().GetField(field);
			if (f != null)
			{
				f.SetValue(script, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
				return;
			}
		}
		Console.WriteLine("no field " + field + " on " + what);
	}

	public static void Show(string what)
	{
		GameObject go = Find(what);
		if (go == null)
			return;
		Transform t = go.transform;
		string line = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag
			+ ", position " + t.position + ", rotation " + t.localEulerAngles + ", scale " + t.localScale;
		if (go.renderer != null)
			line += ", renderer " + (go.renderer.enabled ? "on" : "off") + " offset " + Text(go.renderer.material.mainTextureOffset);
		if (go.collider != null)
			line += ", collider " + (go.collider.enabled ? "on" : "off");
		TextMesh text = go.GetComponent<TextMesh>();
		if (text != null)
			line += ", text \"" + text.text + "\"";
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
			line += ", audio " + Text(audio.clip) + (audio.isPlaying ? " playing" : " stopped") + " at " + Text(audio.volume);
		Animation animation = go.GetComponent<Animation>();
		if (animation != null)
			line += ", animation " + Text(Host.Playing(animation));
		Console.WriteLine(line);
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
			Console.WriteLine("  " + script.GetType().Name + ": " + string.Join(", ",
				script.GetType().GetFields().Select(f => f.Name + " " + Text(f.GetValue(script)))));
	}

	static string Text(object value)
	{
		if (value is UnityEngine.Object)
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		if (value is float)
			return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		if (value is Vector2)
			return Text(((Vector2)value).x) + "/" + Text(((Vector2)value).y);
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(" ", ((IEnumerable)value).Cast<object>().Select(Text)) + "]";
		return value == null ? "null" : value.ToString();
	}
}
