/*
 * Places this object, by its menu entry a camera, behind and above target after movement each
 * frame, easing its yaw toward the target's yaw and its height toward target height plus height.
 * The horizontal distance stays fixed at distance, and the object ends each frame looking at the
 * target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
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
			// Without a target the object stays where it is.
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime is the lerp fraction: at 3 and 60 fps the yaw closes 5% of the
		// gap each frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		// The eased height is written after the offset so it replaces the target's y.
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
