/*
 * Sends Devolver to any Player-tagged object that collides with this one, and to its children.
 */
using System;
using UnityEngine;

[Serializable]
public class Perdio : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag("Player")) col.gameObject.BroadcastMessage("Devolver");
	}
}
