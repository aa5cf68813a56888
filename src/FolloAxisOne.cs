/*
 * Each frame copies only the target's x position onto this object, leaving its own y and z where
 * they are.
 */
using System;
using UnityEngine;

[Serializable]
public class FolloAxisOne : MonoBehaviour
{
	public GameObject target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float targetX = target.transform.position.x;
		Vector3 position = transform.position;
		position.x = targetX;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
