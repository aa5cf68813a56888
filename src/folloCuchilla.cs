/*
 * Snaps this object's position, but not its rotation, to pivot every physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class folloCuchilla : MonoBehaviour
{
	public Transform pivot;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		transform.position = pivot.position;
	}
}
