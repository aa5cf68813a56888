/*
 * Destroys its GameObject timeOut seconds after Awake. When detachChildren is set, it first
 * detaches the children so they survive.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut = 1.0f;

	public bool detachChildren;

	public virtual void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}

	public virtual void DestroyNow()
	{
		if (detachChildren)
		{
			transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(gameObject);
	}

	public virtual void Main()
	{
	}
}
