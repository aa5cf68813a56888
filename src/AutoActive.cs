/*
 * When a Player-tagged collider enters this trigger, block is set active or inactive to match
 * state, and leaving the trigger does not undo it.
 */
using UnityEngine;
using System;

[Serializable]
public class AutoActive : MonoBehaviour
{
	public GameObject block;

	public bool state;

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
			block.SetActive(state);
		}
	}

	public virtual void Main()
	{
	}
}
