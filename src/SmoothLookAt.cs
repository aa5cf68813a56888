/*
 * Turns this object to face target each LateUpdate. It eases the turn by a slerp fraction of
 * damping times deltaTime, or snaps at once when smooth is off.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;

	public float damping = 6.0f;

	public bool smooth = true;

	public virtual void LateUpdate()
	{
		if (target)
		{
			if (smooth)
			{
				Quaternion rotation = Quaternion.LookRotation((target.position - transform.position));
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}

	public virtual void Start()
	{
		// Freezing rotation stops physics from changing the rotation this script sets.
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}

	public virtual void Main()
	{
	}
}
