/*
 * reloadL loads the scene whose name it is given, replacing the current one, through the legacy
 * Application.LoadLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class esceme : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void reloadL(String name)
	{
		Application.LoadLevel(name);
	}

	public virtual void loadM()
	{
		Application.LoadLevel(string.Empty);
	}

	public virtual void Main()
	{
	}
}
