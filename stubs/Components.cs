// Stand-in for the Unity engine: sound, animation, looks and physics without simulation, as
// shared/ENGINE.md describes. Each change a player would see or hear prints one line. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>Seconds; a blank placeholder clip is silent and has the length the host gives it.</summary>
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1;
		AudioClip playing;
		double playingUntil;
		(AudioClip clip, double until)[] shots = new (AudioClip, double)[0];

		public void Play()
		{
			playing = clip;
			playingUntil = loop ? double.MaxValue : Engine.time + clip.length;
			Say($"plays {clip.name}{(loop ? ", looping" : "")}");
		}

		public void PlayOneShot(AudioClip clip)
		{
			shots = shots.Where(s => s.until > Engine.time).Append((clip, Engine.time + clip.length)).ToArray();
			Say($"plays {clip.name}");
		}

		public void Stop()
		{
			var heard = shots.Where(s => s.until > Engine.time).Select(s => s.clip).Prepend(playingUntil > Engine.time ? playing : null).Where(c => c != null);
			if (heard.Any())
				Say($"stops {string.Join(", ", heard.Select(c => c.name))}");
			playing = null;
			shots = new (AudioClip, double)[0];
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetTrigger(string name) => Say($"trigger {name}");

		public void SetBool(string name, bool value)
		{
			bools.TryGetValue(name, out var old);
			if (old == value)
				return;
			bools[name] = value;
			Say($"{name} = {(value ? "true" : "false")}");
		}
	}

	public class Animation : Behaviour
	{
		public void CrossFade(string animation) => Say($"animation {animation}");
		public void PlayQueued(string animation) => Say($"animation {animation} queued");
	}

	public class Texture2D : Object
	{
	}

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		internal Renderer owner;
		Shader shaderUsed;
		Color colour = new Color(1, 1, 1);
		Texture2D texture;

		public Shader shader { get => shaderUsed; set { shaderUsed = value; owner.Say($"shader {value?.name}"); } }
		public Color color { get => colour; set { colour = value; owner.Say($"colour {value}"); } }
		public Texture2D mainTexture { get => texture; set { texture = value; owner.Say($"texture {value?.name}"); } }
	}

	public class Renderer : Component
	{
		Material own;
		public Material material => own ??= new Material { owner = this };
	}

	public class Camera : Behaviour
	{
		float view = 60;
		Color background;

		public float fieldOfView { get => view; set { if (view != value) Say($"field of view {value}"); view = value; } }
		public Color backgroundColor { get => background; set { if (!background.Equals(value)) Say($"background {value}"); background = value; } }
	}

	public class Light : Behaviour
	{
		Color colour = new Color(1, 1, 1);
		public Color color { get => colour; set { colour = value; Say($"light colour {value}"); } }
	}

	public static class RenderSettings
	{
		static bool on;
		static Color colour;
		static float density;

		public static bool fog { get => on; set { if (on != value) Engine.Print($"fog {(value ? "on" : "off")}"); on = value; } }
		public static Color fogColor { get => colour; set { if (!colour.Equals(value)) Engine.Print($"fog colour {value}"); colour = value; } }
		public static float fogDensity { get => density; set { if (density != value) Engine.Print($"fog density {value}"); density = value; } }
	}

	public class Collider : Component
	{
		/// <summary>A disabled collider takes no taps and no contacts.</summary>
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public Vector3 centerOfMass;
		/// <summary>The forces given this physics step, and where, so they can be shown.</summary>
		public List<(Vector3 force, Vector3 position)> forces = new List<(Vector3, Vector3)>();

		/// <summary>
		/// The force is only recorded in forces and nothing moves, whereas Unity applies it to the
		/// body in the physics step.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => forces.Add((force, position));
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;

		public override string ToString() => $"point {point}, sidewaysSlip {Mathf.Show(sidewaysSlip)}";
	}

	public class WheelCollider : Collider
	{
		public float rpm, radius = 0.5f, suspensionDistance = 0.1f, motorTorque, brakeTorque, steerAngle;
		public Vector3 center;
		/// <summary>Set by the host, as a physics engine would: the wheel's contact with the ground.</summary>
		public bool isGrounded;
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = isGrounded ? groundHit : new WheelHit();
			return isGrounded;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>For the host: the height of the flat ground that rays hit.</summary>
		public static float groundHeight;

		/// <summary>
		/// Only the flat ground at groundHeight can be hit here, whereas Unity's Raycast tests the
		/// scene's colliders. A ray parallel to the ground, pointing away from it, or too short to
		/// reach it misses.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			var d = direction.normalized;
			float along = (groundHeight - origin.y) / d.y;
			if (d.y == 0 || along < 0 || along > maxDistance)
				return false;
			hitInfo.point = origin + d * along;
			return true;
		}
	}

	/// <summary>Keeps its destination; no path finding.</summary>
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
	}

	public class GUITexture : Behaviour
	{
		/// <summary>For the host: the screen rectangle this texture covers, from its lower left corner.</summary>
		public Vector2 corner, size;

		public bool HitTest(Vector2 screenPosition) =>
			screenPosition.x >= corner.x && screenPosition.x <= corner.x + size.x && screenPosition.y >= corner.y && screenPosition.y <= corner.y + size.y;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown = "";
		public string text { get => shown; set { if (shown != value) Say($"text \"{value}\""); shown = value; } }
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}
