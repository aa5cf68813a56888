/*
 * When a collider tagged "Finish" enters this trigger, sends DeleteThis to that object and all its
 * children.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishDeleter : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Finish") col.BroadcastMessage("DeleteThis");
	}
}
