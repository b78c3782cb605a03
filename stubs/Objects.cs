// Stand-in for the Unity engine: objects, components, transforms and behaviours, as shared/ENGINE.md describes. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal virtual bool alive => true;

		public static implicit operator bool(Object o) => o != null && o.alive;

		/// <summary>
		/// The cast means only a GameObject can be copied, and the copy keeps the same name. Unity
		/// also takes a component, copying its object and returning the copy's component, and it
		/// adds "(Clone)" to the name.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Print($"{copy.name} spawned at {position}");
			copy.Activated();
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed here, whereas Unity's Destroy also takes a single
			// component and removes just that one.
			Engine.destroys.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool prefab, destroyed, awoken;
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		internal override bool alive => !destroyed;
		internal bool inScene => !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.inScene);
		public bool activeInHierarchy => activeSelf && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.Print($"{name} {(value ? "shown" : "hidden")}");
			Activated();
		}

		/// <summary>Sends Awake to the behaviours of every object of this tree that is active for the first time.</summary>
		internal void Activated()
		{
			if (Engine.loading)
				return;
			foreach (var g in Tree().ToList())
			{
				if (g.awoken || !g.activeInHierarchy)
					continue;
				g.awoken = true;
				Engine.Send(g, "Awake");
			}
		}

		internal IEnumerable<GameObject> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
		internal List<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().ToList();

		internal GameObject Copy(Transform parent)
		{
			var g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			foreach (var c in components.Skip(1))
				g.Add(c.Clone());
			foreach (var child in children)
				child.Copy(g.transform);
			return g;
		}

		/// <summary>
		/// The whole name must match here, whereas Unity reads a name that contains "/" as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		/// <summary>
		/// Inactive objects are included here, whereas Unity's GetComponentsInChildren(Type) leaves
		/// them out unless asked to include them.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type) => Tree().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => gameObject.alive;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);

		internal virtual Component Clone() => (Component)MemberwiseClone();

		/// <summary>Prints what a player sees or hears of this component's object.</summary>
		internal void Say(string what) => Engine.Print($"{name}: {what}");
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, steps = routine });
		}

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	/// <summary>Position and rotation, local to the parent; scale is always 1.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.gameObject.children.Remove(gameObject);
				parentTransform = value;
				value?.gameObject.children.Add(gameObject);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.TransformPoint(localPosition);
			set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 up => rotation * Vector3.up;

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public Vector3 TransformPoint(Vector3 point) => rotation * point + position;
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
		public void LookAt(Transform target) => LookAt(target, Vector3.up);
		public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
	}
}
