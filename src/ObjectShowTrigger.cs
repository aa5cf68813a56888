/*
 * Hides obj at start and reveals it when the player enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectShowTrigger : MonoBehaviour
{
	public GameObject obj;

	public virtual void Start()
	{
		obj.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			// CHECK goes out only while obj is still hidden, so once per reveal.
			if (!obj.active)
			{
				col.BroadcastMessage("CHECK");
			}
			obj.active = true;
		}
	}

	public virtual void Main()
	{
	}
}
