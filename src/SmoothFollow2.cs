/*
 * Each LateUpdate moves this object so it sits distance units behind target horizontally, along
 * its own unchanged yaw and at its own unchanged height. It never turns to face the target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow2 : MonoBehaviour
{
	public Transform target;

	public float distance = 10.0f;

	public float height = 5.0f;

	public float heightDamping = 2.0f;

	public float rotationDamping = 3.0f;

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// The yaw comes from this object, not from the target, so the offset direction changes
		// only if something else rotates it.
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
