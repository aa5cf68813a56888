/*
 * Each frame copies the target's x and y position onto this object while its own z stays
 * unchanged, so it tracks the target in a plane.
 */
using System;
using UnityEngine;

[Serializable]
public class FolloAxis : MonoBehaviour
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
		float targetY = target.transform.position.y;
		position = transform.position;
		position.y = targetY;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
