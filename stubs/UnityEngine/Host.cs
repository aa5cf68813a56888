// Stand-in only, not an engine type: the host's entry into this stand-in of the Unity engine.
// It runs frames (Awake, Start, FixedUpdate, Update, coroutines and Invoke, LateUpdate), feeds
// input for the next frame, delivers trigger and collision events, and clears the scene.
// Coroutines end when their behaviour is destroyed or its object stops being active in the
// hierarchy, and don't resume when it comes back; Invoke goes on while the object is inactive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The fixed physics step: 0.02 s.</summary>
		public const float Step = 0.02f;

		/// <summary>The length of a frame, Step until set; FixedUpdate runs once for each Step passed, so a shorter frame may have none.</summary>
		public static float Frame = Step;

		static double Now, physics;
		static readonly HashSet<Object> awake = new HashSet<Object>(), started = new HashSet<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string invoke;
			public double wake;
		}

		/// <summary>Runs the engine for the given time, one frame each Frame.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Frame); n > 0; n--)
			{
				Now += Frame;
				Input.NextFrame();
				foreach (var b in Live()) if (awake.Add(b)) Call(b, "Awake", null);
				foreach (var b in Live()) if (started.Add(b)) Call(b, "Start", null);
				for (Time.deltaTime = Step; physics + Step <= Now + 1e-6; physics += Step) Tick("FixedUpdate");
				Time.deltaTime = Frame;
				Tick("Update");
				foreach (var r in routines.ToArray())
				{
					if (Now < r.wake - 1e-6) continue;
					if (!routines.Remove(r) || !r.owner) continue;
					if (r.invoke != null) Call(r.owner, r.invoke, null);
					else if (Advance(r)) routines.Add(r);
				}
				Tick("LateUpdate");
			}
		}

		/// <summary>Destroys every object and resets time, input, prefs and the engine's settings.</summary>
		public static void Clear()
		{
			foreach (var g in GameObject.scene.ToArray()) g.Remove();
			Now = physics = 0;
			Frame = Step;
			awake.Clear();
			started.Clear();
			routines.Clear();
			Input.Clear();
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Physics.ignored.Clear();
			PlayerPrefs.DeleteAll();
			RenderSettings.fogColor = default;
			Screen.sleepTimeout = 0;
			Application.loadedLevelName = Application.openedURL = null;
			Application.quitRequested = false;
		}

		/// <summary>A button or key (by its KeyCode name) goes down in the next frame.</summary>
		public static void Press(string button) => Input.next.Add(button);

		/// <summary>A button held from the next frame on, until released.</summary>
		public static void Hold(string button, bool held)
		{
			if (held) Input.held.Add(button);
			else Input.held.Remove(button);
		}

		/// <summary>The touches of the next frame, one phase a finger.</summary>
		public static void Touches(params TouchPhase[] phases) => Input.nextTouches = phases;

		public static void Mouse(Vector3 position) => Input.mousePosition = position;

		/// <summary>Sends OnTriggerEnter, OnTriggerExit or another trigger message to both objects, each with the other's collider.</summary>
		public static void Trigger(string message, GameObject a, GameObject b)
		{
			a.SendMessage(message, b.GetComponent<Collider>());
			b.SendMessage(message, a.GetComponent<Collider>());
		}

		/// <summary>Sends OnCollisionEnter to both objects, each with a Collision naming the other.</summary>
		public static void Collide(GameObject a, GameObject b, float impact = 0)
		{
			void Hit(GameObject target, GameObject other) =>
				target.SendMessage("OnCollisionEnter", new Collision { gameObject = other, collider = other.GetComponent<Collider>(), impactForceSum = new Vector3(0, impact, 0) });
			Hit(a, b);
			Hit(b, a);
		}

		static IEnumerable<MonoBehaviour> Live() =>
			GameObject.scene.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static void Tick(string method)
		{
			foreach (var b in Live())
				if (b && b.enabled && b.gameObject.activeInHierarchy && started.Contains(b)) Call(b, method, null);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string invoke, float delay)
		{
			var r = new Routine { owner = owner, body = body, invoke = invoke, wake = Now + delay };
			if (invoke != null || Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Stops the coroutines whose object is no longer active in the hierarchy.</summary>
		internal static void Deactivated() => routines.RemoveAll(r => r.invoke == null && !(r.owner && r.owner.gameObject.activeInHierarchy));

		/// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
		static bool Advance(Routine r)
		{
			if (!r.owner || !r.body.MoveNext() || !r.owner.gameObject.activeInHierarchy) return false;
			r.wake = Now + (r.body.Current is WaitForSeconds w ? w.seconds : Frame / 2);
			return true;
		}

		/// <summary>
		/// Calls the method of that name, public or not; one with no parameter is called without the
		/// argument, and one that returns IEnumerator is started as a coroutine.
		/// </summary>
		internal static void Call(Component c, string name, object arg)
		{
			if (!c) return;
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length == 0 ? 1 : 0).FirstOrDefault();
			if (m == null) return;
			var result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
			if (result is IEnumerator e && c is MonoBehaviour b) b.StartCoroutine(e);
		}
	}
}
