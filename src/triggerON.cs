/*
 * Shows canv while the player is inside this trigger and hides it on exit. ActiveELE hides block
 * and destroys canv and this trigger's GameObject, so neither can appear again.
 */
using System;
using UnityEngine;

[Serializable]
public class triggerON : MonoBehaviour
{
	public GameObject canv;

	public GameObject block;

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
			canv.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			canv.SetActive(false);
		}
	}

	public virtual void ActiveELE()
	{
		block.SetActive(false);
		UnityEngine.Object.Destroy(canv.gameObject);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
