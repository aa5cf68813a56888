/*
 * Gives each test class a fresh scene and short builders for it. The constructor clears the static
 * Host. Add and Player make named objects with listed components, and Wire fills unset references
 * as an inspector would. Enter, Exit, On and Plays wrap trigger messages, active flags and clip
 * checks.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and builds what it needs the way a scene holds it.</summary>
public abstract class Play
{
	/// <summary>
	/// xUnit makes a new instance per test, so each test clears the shared static scene; the
	/// assembly attribute keeps tests serial for the same reason.
	/// </summary>
	protected Play() => Host.Clear();

	protected static T Add<T>(params Type[] more) where T : Component => (T)Add(typeof(T), more);

	protected static Component Add(Type type, params Type[] more) => Runner.Make(type.Name, 0, 0, more.Prepend(type).ToArray()).GetComponent(type);

	protected static GameObject Player(float x = 0, float y = 0, params Type[] more)
	{
		var player = Runner.Make("Player", x, y, more.Prepend(typeof(Collider)).ToArray());
		player.tag = "Player";
		return player;
	}

	/// <summary>
	/// Objects are 10 apart on x: o0 at 0, o2 at 20.
	/// </summary>
	protected static GameObject[] Objects(int count) => Enumerable.Range(0, count).Select(i => Runner.Make("o" + i, 10 * i, 0)).ToArray();

	/// <summary>Sets each empty field that names a scene object to a new object, as a scene's inspector does.</summary>
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (var f in script.GetType().GetFields())
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			if (!typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject)) continue;
			var g = new GameObject(f.Name, typeof(Animation), typeof(AudioSource), typeof(NavMeshAgent));
			f.SetValue(script, f.FieldType == typeof(GameObject) ? g : f.FieldType == typeof(Transform) ? g.transform : g.AddComponent(f.FieldType));
		}
		return script;
	}

	protected static void Enter(GameObject a, GameObject b) => Host.Trigger("OnTriggerEnter", a, b);

	protected static void Exit(GameObject a, GameObject b) => Host.Trigger("OnTriggerExit", a, b);

	protected static bool On(GameObject g) => g.activeSelf;

	protected static bool Plays(GameObject g, string clip) => g.GetComponent<Animation>().IsPlaying(clip);

	protected static Vector3 At(float x, float y, float z = 0) => new Vector3(x, y, z);
}
