using System;
using UnityEngine;

[Serializable]
public class dontOFFScreen : MonoBehaviour
{
	public virtual void Start()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on for as long as this
		// runs.
		Screen.sleepTimeout = -1;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
