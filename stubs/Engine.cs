// Stand-in for the Unity engine: the frame loop, messages, coroutines, Invoke, time, input and scene
// loading, as shared/ENGINE.md describes, and what the host needs to drive them. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double due;
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>Where the lines a player would see or hear go.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>The host's scenes by build index; each builds its objects.</summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static double time => frame / 60.0;
		static int frame;
		internal static int? pendingScene;
		internal static bool loading;
		internal static readonly List<GameObject> destroys = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();

		/// <summary>A new start: no scene, clock at 0, no input, engine settings as on a new run.</summary>
		public static void Reset()
		{
			frame = 0;
			scenes.Clear();
			objects.Clear();
			pendingScene = null;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Input.axes.Clear();
			Input.EndFrame();
		}

		public static void Print(string line)
		{
			if (!loading)
				Out.WriteLine($"{time,6:0.00}  {line}");
		}

		/// <summary>Active objects of the scene, in the order they were made.</summary>
		internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

		/// <summary>For the host: marks an object, and its children, as a prefab, outside the scene.</summary>
		public static GameObject Prefab(GameObject g)
		{
			g.prefab = true;
			return g;
		}

		/// <summary>Every scene object goes and the host builds scene n; false when it has none.</summary>
		public static bool Load(int n)
		{
			if (!scenes.TryGetValue(n, out var build))
			{
				Print($"there is no scene {n}");
				return false;
			}
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			loading = true;
			build();
			loading = false;
			Print($"scene {n} loaded");
			foreach (var g in objects.ToList())
				g.Activated();
			return true;
		}

		/// <summary>One frame: Start where due, the host's input, FixedUpdate, Update, due Invokes and coroutines, LateUpdate, destroys, a pending scene load.</summary>
		public static void Frame(Action input = null)
		{
			frame++;
			Message(null);
			input?.Invoke();
			foreach (var body in Live().Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null))
				body.forces.Clear();
			Message("FixedUpdate");
			Message("Update");
			foreach (var i in invokes.ToList())
			{
				if (!invokes.Contains(i) || i.due > time + 1e-6 || !i.owner.gameObject.activeInHierarchy)
					continue;
				if (i.rate < 0)
					invokes.Remove(i);
				else
					i.due += i.rate;
				Send(i.owner, i.method);
			}
			foreach (var r in routines.ToList())
			{
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && r.due <= time + 1e-6)
					Step(r);
			}
			Message("LateUpdate");
			foreach (var g in destroys.Distinct())
			{
				foreach (var t in g.Tree())
					t.destroyed = true;
				Print($"{g.name} destroyed");
			}
			objects.RemoveAll(o => o.destroyed);
			destroys.Clear();
			Input.EndFrame();
			if (pendingScene is int n)
			{
				pendingScene = null;
				Load(n);
			}
		}

		/// <summary>Sends a frame message to every enabled behaviour of the active objects, each started first; null only starts them.</summary>
		static void Message(string name)
		{
			foreach (var b in Live().SelectMany(g => g.Scripts()))
			{
				if (!b.enabled || !b.gameObject.activeInHierarchy)
					continue;
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
				if (name != null)
					Send(b, name);
			}
		}

		/// <summary>Sends a message to every behaviour of an active object.</summary>
		public static void Send(GameObject g, string name, params object[] args)
		{
			if (g.activeInHierarchy)
				foreach (var b in g.Scripts())
					Send(b, name, args);
		}

		/// <summary>Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		public static void Send(MonoBehaviour b, string name, params object[] args)
		{
			var m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine)
					b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Print($"{b.name}: {b.GetType().Name}.{name} failed: {e.InnerException.Message}");
			}
		}

		internal static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Print($"{r.owner.name}: {r.owner.GetType().Name} coroutine failed: {e.Message}");
				more = false;
			}
			routines.Remove(r);
			if (!more)
				return;
			r.frame = frame;
			r.due = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
			routines.Add(r);
		}
	}

	public static class Time
	{
		public static float deltaTime => 1 / 60f;
	}

	public enum KeyCode
	{
		Escape,
		F,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>For the host: axes held, the key pressed or released and the touches of this frame.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static KeyCode? keyDown, keyUp;
		public static Touch[] touches { get; set; }

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
		public static bool GetKeyUp(KeyCode key) => keyUp == key;

		internal static void EndFrame()
		{
			keyDown = keyUp = null;
			touches = new Touch[0];
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform;
	}

	public static class Screen
	{
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Engine.Print($"resolution {width}x{height}{(fullscreen ? ", full screen" : "")}");
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.pendingScene = sceneBuildIndex;
		}
	}
}
