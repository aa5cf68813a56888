// Stand-in for the Unity engine's systems and components that src/ calls: time, input, saved
// prefs, raycasts, the camera, colliders, bodies, the nav agent, and what renders or plays, which
// is recorded, not rendered. Also UnityEngine.UI.Text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Space = 32,
		A = 97,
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
	}

	/// <summary>A device fed by Host for the next frame.</summary>
	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>(), next = new HashSet<string>(), held = new HashSet<string>();
		internal static TouchPhase[] touches = { }, nextTouches = { };

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i) => new Touch { phase = touches[i] };
		public static bool GetButtonDown(string button) => down.Contains(button);
		public static bool GetButton(string button) => down.Contains(button) || held.Contains(button);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());

		internal static void NextFrame()
		{
			(down, next) = (next, new HashSet<string>());
			(touches, nextTouches) = (nextTouches, new TouchPhase[0]);
		}

		internal static void Clear()
		{
			down.Clear();
			next.Clear();
			held.Clear();
			touches = nextTouches = new TouchPhase[0];
			mousePosition = default;
		}
	}

	/// <summary>In memory only.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction / direction.magnitude;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	/// <summary>No simulation: raycasts against boxes, and the settings the scripts set.</summary>
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly List<(Collider, Collider)> ignored = new List<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b) => ignored.Add((a, b));
		public static bool GetIgnoreCollision(Collider a, Collider b) => ignored.Contains((a, b)) || ignored.Contains((b, a));

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(new Ray(origin, direction), out _, maxDistance);

		/// <summary>
		/// Hits the nearest box of an active, enabled collider (its object's position and scale),
		/// not counting a box that holds the origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			bool found = false;
			foreach (var g in GameObject.scene)
			{
				var c = g.GetComponent<Collider>();
				if (!g.activeInHierarchy || c == null || !c.enabled) continue;
				Vector3 centre = g.transform.position, size = g.transform.lossyScale;
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = Axis(ray.origin, axis), d = Axis(ray.direction, axis);
					float low = Axis(centre, axis) - Math.Abs(Axis(size, axis)) / 2, high = low + Math.Abs(Axis(size, axis));
					inside &= o > low && o < high;
					if (Math.Abs(d) < 1e-9f)
					{
						if (o < low || o > high) far = -1;
						continue;
					}
					float t1 = (low - o) / d, t2 = (high - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (inside || near > far || (found && near >= hit.distance)) continue;
				found = true;
				hit = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = c };
			}
			return found;
		}

		static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
	}

	/// <summary>Built by Host when it delivers OnCollisionEnter: the other object and its collider.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Vector3 impactForceSum;
	}

	/// <summary>No simulation: the stand-in moves no body.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool freezeRotation;
		public Vector3 velocity;

		public void AddForce(Vector3 force) => velocity = velocity + force;
	}

	public class Camera : Behaviour
	{
		/// <summary>Screen pixels to world units in the camera's plane.</summary>
		internal const float PixelSize = 0.01f;

		/// <summary>A ray along the camera's forward axis, shifted in its plane by the point's offset from the screen centre.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			var r = transform.rotation;
			var shift = r * new Vector3((point.x - Screen.width / 2f) * PixelSize, (point.y - Screen.height / 2f) * PixelSize, 0);
			return new Ray(transform.position + shift, r * Vector3.forward);
		}
	}

	/// <summary>No path finding: it records where it was sent.</summary>
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Records the clip asked for; every clip name exists.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState();

		public bool Play(string clip)
		{
			playing = clip;
			return true;
		}

		public void CrossFade(string clip) => playing = clip;
		public bool IsPlaying(string clip) => playing == clip;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Records what it was asked to play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip shot) => lastOneShot = shot;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize;
		public bool emit = true;
	}

	public static class RenderSettings
	{
		public static Color fogColor;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static int width => 800;
		public static int height => 600;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Records and prints what was asked: no scene is loaded, no page opened, nothing quits.</summary>
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string openedURL { get; internal set; }
		public static bool quitRequested { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine($"[engine stand-in] level \"{name}\" asked for; scenes are not written");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine($"[engine stand-in] address {url} asked for; no browser here");
		}

		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("[engine stand-in] quit asked for");
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
