/*
 * On player entry, shows obj and deactivates this trigger in its place, then swaps the pair back
 * after a delay.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectSwapTrigger : MonoBehaviour
{
	public GameObject obj;

	public virtual void Start()
	{
		obj.gameObject.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			obj.gameObject.SetActive(true);
			gameObject.SetActive(false);
			// The delay is three seconds; SwapBack reactivates this trigger and hides obj again.
			Invoke("SwapBack", 3);
		}
	}

	public virtual void SwapBack()
	{
		gameObject.SetActive(true);
		obj.gameObject.active = false;
	}

	public virtual void Main()
	{
	}
}
