// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour). Not the engine: a plain in-memory scene, written from what the
// scripts in src/ call. Host.cs runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>False for null and for destroyed objects, as the engine's objects are.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Takes effect at once here: the object leaves the scene and tests false immediately,
		/// while the engine destroys it only after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g) g.Remove();
			else if (o is Component c && c) { c.destroyed = true; c.gameObject.components.Remove(c); }
		}

		public static void DestroyObject(Object o) => Destroy(o);

		/// <summary>
		/// Clones a GameObject with its children and components; references that pointed inside the
		/// original hierarchy point at the clone's own objects.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var map = new Dictionary<Object, Object>();
			// A component passed as the original fails this cast here, whereas the engine clones
			// that component's whole object; Awake also waits for Host's next frame instead of
			// running inside Instantiate.
			var source = (GameObject)(Object)original;
			var copy = Clone(source, map, null);
			// Every instance field is copied, private ones included, where the engine copies only
			// serialized fields.
			foreach (var (from, to) in map)
				if (from is Component c && !(c is Transform))
					for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(to, Map(f.GetValue(c), map));
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}

		static GameObject Clone(GameObject g, Dictionary<Object, Object> map, Transform parent)
		{
			var c = new GameObject(g.name) { tag = g.tag, active = g.activeSelf };
			map[g] = c;
			map[g.transform] = c.transform;
			c.transform.localPosition = g.transform.localPosition;
			c.transform.localRotation = g.transform.localRotation;
			c.transform.localScale = g.transform.localScale;
			if (parent) c.transform.Attach(parent);
			foreach (var comp in g.components)
				if (!(comp is Transform)) map[comp] = c.AddComponent(comp.GetType());
			foreach (var child in g.transform.children) Clone(child.gameObject, map, c.transform);
			return c;
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
			foreach (var t in components) AddComponent(t);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeSelf; set => SetActive(value); }

		/// <summary>Deactivating stops the coroutines of this object and its children for good; Invoke goes on.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) Host.Deactivated();
		}

		public bool CompareTag(string t) => tag == t;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			// The engine runs Awake inside AddComponent; here the new component waits for Host's
			// next frame.
			var c = (Component)Activator.CreateInstance(type);
			c.go = this;
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike the engine, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

		/// <summary>Calls every method of that name on this object's components.</summary>
		public void SendMessage(string method, object arg = null)
		{
			// A message with no receiver passes silently here; the engine's default SendMessage
			// logs an error.
			foreach (var c in components.ToArray()) Host.Call(c, method, arg);
		}

		/// <summary>As SendMessage, then on every active descendant.</summary>
		public void BroadcastMessage(string method, object arg = null)
		{
			SendMessage(method, arg);
			foreach (var child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.BroadcastMessage(method, arg);
		}

		internal void Remove()
		{
			if (destroyed) return;
			destroyed = true;
			foreach (var child in transform.children.ToArray()) child.gameObject.Remove();
			transform.parent?.children.Remove(transform);
			foreach (var c in components) c.destroyed = true;
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public bool CompareTag(string t) => go.CompareTag(t);
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public void SendMessage(string method, object arg = null) => go.SendMessage(method, arg);
		public void BroadcastMessage(string method, object arg = null) => go.BroadcastMessage(method, arg);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled calls no OnEnable or OnDisable in this stub, unlike the engine.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine, null, 0);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
		public void Invoke(string method, float delay) => Host.StartRoutine(this, null, method, delay);
	}

	public sealed class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Position, rotation and scale; world values are computed through the parents.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		Transform parentField;

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentField;
			set
			{
				var position = this.position;
				var rotation = this.rotation;
				parentField?.children.Remove(this);
				parentField = null;
				if (value) Attach(value);
				this.position = position;
				this.rotation = rotation;
			}
		}

		internal void Attach(Transform p)
		{
			parentField = p;
			p.children.Add(this);
		}

		public Vector3 lossyScale => parent ? Vector3.Scale(parent.lossyScale, localScale) : localScale;

		public Vector3 position
		{
			get => parent ? parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition) : localPosition;
			set => localPosition = parent ? Vector3.Unscale(Quaternion.Inverse(parent.rotation) * (value - parent.position), parent.lossyScale) : value;
		}

		public Quaternion rotation
		{
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];

		public void DetachChildren()
		{
			foreach (var child in children.ToArray()) child.parent = null;
		}

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

		/// <summary>Turns by angle degrees about a world axis through this object's own position.</summary>
		public void RotateAround(Vector3 axis, float angle) => rotation = Quaternion.AngleAxis(angle, axis) * rotation;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}
}
