/*
 * Level1 loads the scene named test; the other methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevels : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Level1()
	{
		Application.LoadLevel("test");
	}

	public virtual void Main()
	{
	}
}
