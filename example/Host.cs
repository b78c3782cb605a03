// The example host: does the host program's part for the scripts in src/ (see shared/ENGINE.md). It
// builds each scene's objects as the scripts look them up, reads a player's commands one a line, runs
// the frames and prints what a player would see and hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public partial class Host
{
	/// <summary>
	/// Objects by the names that scripts' fields may ask for. Share always lowercases the keys, so
	/// Resolve's lookup ignores case. One name can hold several objects, tried in the order they
	/// were shared.
	/// </summary>
	readonly Dictionary<string, List<object>> shared = new Dictionary<string, List<object>>();
	/// <summary>The scripts' statics as a new run starts with them.</summary>
	static Dictionary<FieldInfo, object> initial;
	/// <summary>
	/// The scene methods fill these with names. Resolve marks a placeholder whose name is in
	/// prefabs as a prefab. Build deactivates every object whose name is in hidden once the fields
	/// are filled. Both sets are emptied at the start of each Build.
	/// </summary>
	readonly HashSet<string> prefabs = new HashSet<string>(), hidden = new HashSet<string>();

	public static void Main()
	{
		var host = new Host(Console.Out);
		for (string line; (line = Console.ReadLine()) != null;)
			host.Do(line);
	}

	/// <summary>A new run of the program: the scripts' statics as at a new start, then scene 0.</summary>
	public Host(TextWriter output, int? seed = null)
	{
		// Parsing and printing then use a decimal point whatever the machine's locale, so "0.5" in
		// a command reads the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		Engine.Out = output;
		if (seed is int s)
			UnityEngine.Random.InitState(s);
		// Taken once per process, on the first Host, since the field is static and ??= skips it
		// after that: every static field of the scripts' assembly that is neither const nor
		// readonly, with its value at that moment. The loop below writes these values back, so
		// each later Host starts the scripts' statics as the first one found them.
		initial ??= typeof(animar).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var (f, value) in initial)
			f.SetValue(null, value);
		AddScenes();
		Load(0);
	}

	public void Do(string line)
	{
		// Empty entries are dropped, so repeated spaces make no empty words and a blank line does
		// nothing.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// Bad numbers, unknown enum names, members that are not found and too few words (an
		// IndexOutOfRangeException from w[1] and the like) are reported for that line instead of
		// ending the run. Other exceptions still propagate.
		try
		{
			switch (w[0])
			{
				case "scene": Load(int.Parse(w[1])); break;
				case "tap": Tap(string.Join(' ', w[1..])); break;
				// The last word is the method and the words between are the object's name, so
				// "press Main Camera M" looks for M on "Main Camera".
				case "press": Press(string.Join(' ', w[1..^1]), w[^1]); break;
				case "hit": Hit(w[1], w[2]); break;
				// The key is down in one frame and up in the next, so two frames pass.
				case "key":
					var key = Enum.Parse<KeyCode>(w[1]);
					Input.keyDown = key;
					Engine.Frame();
					Input.keyUp = key;
					Engine.Frame();
					break;
				case "axis":
					Input.axes[w[1]] = float.Parse(w[2]);
					Engine.Frame();
					break;
				case "touch":
					Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(w[1]), position = new Vector2(float.Parse(w[2]), float.Parse(w[3])) } };
					Engine.Frame();
					break;
				// Read from the end: the value, then the dotted member path, then the name from
				// all the words before. "set FrontLeftWheel WheelCollider.groundHit.point 1,22,3"
				// gives name FrontLeftWheel, path [WheelCollider, groundHit, point] and value
				// "1,22,3".
				case "set": Set(string.Join(' ', w[1..^2]), w[^2].Split('.'), w[^1]); break;
				case "platform": Application.platform = Enum.Parse<RuntimePlatform>(w[1]); break;
				case "wait":
					// Seconds at 60 frames each, rounded: "wait 0.5" runs 30 frames, and zero or a
					// negative time runs none.
					for (long i = (long)Math.Round(double.Parse(w[1]) * 60); i > 0; i--)
						Engine.Frame();
					break;
				case "show": Show(string.Join(' ', w[1..])); break;
				default: Engine.Print($"\"{line}\": no such command"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException)
		{
			Engine.Print($"\"{line}\": can't read it ({e.Message})");
		}
	}

	void Load(int n)
	{
		// A frame runs only when Engine.Load reports true.
		if (Engine.Load(n))
			Engine.Frame();
	}

	/// <summary>
	/// Searches Engine.objects, not Engine.Live() as GameObject.Find does, so set and show may
	/// reach objects that tap, press and hit don't find.
	/// </summary>
	static GameObject Named(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

	void Tap(string name)
	{
		var g = GameObject.Find(name);
		var c = g?.GetComponent<Collider>();
		if (c == null || !c.enabled)
			Engine.Print($"tap {name}: nothing was hit");
		else
			Engine.Frame(() => Engine.Send(g, "OnMouseUp"));
	}

	void Press(string name, string method)
	{
		// Takes the first MonoBehaviour on the object that has a public method of that name.
		var b = GameObject.Find(name)?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method) != null);
		if (b == null)
			Engine.Print($"press {name} {method}: no such button");
		else
			Engine.Frame(() => Engine.Send(b, method));
	}

	void Hit(string name, string other)
	{
		GameObject a = GameObject.Find(name), b = GameObject.Find(other);
		Collider ca = a?.GetComponent<Collider>(), cb = b?.GetComponent<Collider>();
		if (ca == null || cb == null || !ca.enabled || !cb.enabled)
			Engine.Print($"hit {name} {other}: no contact");
		else
			Engine.Frame(() =>
			{
				// Each side gets OnTriggerEnter with the other's collider, a's first, within one
				// frame.
				Engine.Send(a, "OnTriggerEnter", cb);
				Engine.Send(b, "OnTriggerEnter", ca);
			});
	}

	/// <summary>The world changed something: a member of a component, or of a struct inside it (WheelCollider.groundHit.point); a rotation is given in Euler angles.</summary>
	void Set(string name, string[] path, string value)
	{
		object target = Named(name)?.GetComponent(path[0]);
		if (target == null)
			Engine.Print($"set: there is no {path[0]} on {name}");
		else
			Assign(target, path, 1, value);
	}

	/// <summary>
	/// Walks the path one member at a time and returns the object it changed, so the caller can
	/// write it back. That write-back is what makes struct members work. For
	/// WheelCollider.groundHit.point, groundHit's value is a boxed copy of the WheelHit. point is
	/// set on that copy, which is then returned and stored back into groundHit; without that step
	/// the change would be lost. A field wins over a property of the same name. A name that is
	/// neither throws ArgumentException, which Do reports.
	/// </summary>
	static object Assign(object target, string[] path, int i, string value)
	{
		var f = target.GetType().GetField(path[i]);
		var p = target.GetType().GetProperty(path[i]);
		var type = f?.FieldType ?? p?.PropertyType ?? throw new ArgumentException($"no member {path[i]}");
		object v = i < path.Length - 1 ? Assign(f != null ? f.GetValue(target) : p.GetValue(target), path, i + 1, value)
			: Parse(type, value);
		if (f != null)
			f.SetValue(target, v);
		else
			p.SetValue(target, v);
		return target;
	}

	/// <summary>A value as typed: a number, a word, or x,y,z for a Vector3 or a rotation in Euler angles.</summary>
	static object Parse(Type type, string value)
	{
		if (type != typeof(Vector3) && type != typeof(Quaternion))
			return Convert.ChangeType(value, type);
		// Fewer than three numbers throws IndexOutOfRangeException, which Do reports; any numbers
		// past the third are ignored.
		var n = value.Split(',').Select(float.Parse).ToArray();
		return type == typeof(Vector3) ? new Vector3(n[0], n[1], n[2]) : Quaternion.Euler(n[0], n[1], n[2]);
	}

	void Show(string name)
	{
		var g = Named(name);
		if (g == null)
		{
			Engine.Print($"show: there is no {name}");
			return;
		}
		Engine.Print($"{name}: {(g.activeInHierarchy ? "active" : "inactive")}, position {g.transform.position}, rotation {g.transform.eulerAngles}");
		// DeclaredOnly, together with the walk up BaseType, lists each member once under the type
		// that declares it. The walk stops before Component, so name, tag, transform and
		// gameObject are left out.
		const BindingFlags members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (var c in g.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var shown = new List<string>();
			for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
			{
				shown.AddRange(t.GetFields(members).Select(f => $"{f.Name} {Format(f.GetValue(c))}"));
				// Indexers are skipped because GetValue would need an index.
				shown.AddRange(t.GetProperties(members).Where(p => p.GetIndexParameters().Length == 0).Select(p => $"{p.Name} {Format(p.GetValue(c))}"));
			}
			Engine.Print($"  {c.GetType().Name}: {string.Join(", ", shown)}");
		}
	}

	/// <summary>
	/// Engine objects print by name, and one whose bool conversion is false prints "null". The
	/// string case must come before IEnumerable, since a string is also a sequence of chars. Lists
	/// and arrays print item by item under the same rules.
	/// </summary>
	static string Format(object v) => v switch
	{
		null => "null",
		UnityEngine.Object o => o ? o.name : "null",
		float f => Mathf.Show(f),
		bool b => b ? "true" : "false",
		string s => $"\"{s}\"",
		IEnumerable e => $"[{string.Join(", ", e.Cast<object>().Select(Format))}]",
		_ => v.ToString(),
	};

	/// <summary>Builds a scene: its objects, then a placeholder named after each unset field of an engine type that the scripts hold, shared by name.</summary>
	void Build(Action scene)
	{
		shared.Clear();
		prefabs.Clear();
		hidden.Clear();
		scene();
		// Every null public instance field of an engine object type, on every script in the built
		// scene, is filled by Resolve with the field's name. The ToList snapshots are needed
		// because Resolve may construct GameObjects, which add themselves to Engine.objects while
		// it is being walked.
		foreach (var b in Engine.objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
			foreach (var f in b.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(b) == null && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)))
				f.SetValue(b, Resolve(f.Name, f.FieldType));
		// Hiding comes last, after the fields are filled, so scripts still hold references to
		// objects that start hidden, placeholders included.
		foreach (var g in Engine.objects.Where(g => hidden.Contains(g.name)).ToList())
			g.SetActive(false);
	}

	GameObject Obj(string name, params Type[] components)
	{
		var g = new GameObject(name);
		foreach (var t in components)
			g.AddComponent(t);
		Share(name, g);
		return g;
	}

	void Share(string key, object o)
	{
		key = key.ToLowerInvariant();
		if (!shared.TryGetValue(key, out var list))
			shared[key] = list = new List<object>();
		list.Add(o);
	}

	object Resolve(string name, Type type)
	{
		// Tries an object shared under the name that is of the asked type itself, then a component
		// of that type on a shared GameObject, in sharing order.
		foreach (var o in shared.GetValueOrDefault(name.ToLowerInvariant()) ?? new List<object>())
		{
			if (type.IsInstanceOfType(o))
				return o;
			if (o is GameObject g && g.GetComponent(type) is Component c)
				return c;
		}
		// A script-typed field with nothing shared under its name stays null.
		if (typeof(MonoBehaviour).IsAssignableFrom(type))
			return null;
		if (type == typeof(AudioClip) || type == typeof(Texture2D))
		{
			UnityEngine.Object made = type == typeof(AudioClip) ? Clip(name, 1) : new Texture2D { name = name };
			Share(name, made);
			return made;
		}
		// Otherwise a new GameObject of that name is made and shared, so a later field of the same
		// name gets the same object. It is returned as itself, as its Transform, or as a new
		// component of the asked type added to it.
		var placeholder = new GameObject(name);
		if (prefabs.Contains(name))
			Engine.Prefab(placeholder);
		Share(name, placeholder);
		return type == typeof(GameObject) ? placeholder : type == typeof(Transform) ? placeholder.transform : placeholder.AddComponent(type);
	}
}
