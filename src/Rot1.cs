/*
 * Each physics step rotates by Speed degrees about the local left axis. It also rotates about up
 * when RotateUp is set, or else about forward when VLeft is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Rot1 : MonoBehaviour
{
	public float Speed;

	public bool RotateUp;

	public bool VLeft;

	public Rot1()
	{
		RotateUp = true;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (RotateUp)
		{
			transform.Rotate(Vector3.up * Speed);
		}
		else if (VLeft)
		{
			transform.Rotate(Vector3.forward * Speed);
		}
		transform.Rotate(Vector3.left * Speed);
	}

	public virtual void Main()
	{
	}
}
