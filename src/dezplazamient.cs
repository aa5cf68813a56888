/*
 * Moves the object velocity units along x each physics step while puede is set; Againoff and
 * Again, callable by message, stop and resume it.
 */
using System;
using UnityEngine;

[Serializable]
public class dezplazamient : MonoBehaviour
{
	public float velocity;

	public bool puede;

	public dezplazamient()
	{
		puede = true;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (puede)
		{
			Vector3 position = transform.position;
			position.x = transform.position.x + velocity;
			transform.position = position;
		}
	}

	public virtual void Again()
	{
		puede = true;
	}

	public virtual void Againoff()
	{
		puede = false;
	}

	public virtual void Main()
	{
	}
}
