/*
 * When a Player-tagged collider enters this trigger, broadcasts Invertir to that collider's
 * GameObject and its children.
 */
using System;
using UnityEngine;

[Serializable]
public class Agua : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			col.BroadcastMessage("Invertir");
		}
	}

	public virtual void Main()
	{
	}
}
