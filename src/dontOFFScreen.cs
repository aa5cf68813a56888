using System;
using UnityEngine;

[Serializable]
public class dontOFFScreen : MonoBehaviour
{
	public virtual void Start()
	{
		// Keeps the screen on for as long as this runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
