/*
 * Shows canv while a Player-tagged collider is inside this trigger and hides it again when that
 * collider leaves.
 */
using UnityEngine;
using System;

[Serializable]
public class basecanvas : MonoBehaviour
{
	public GameObject canv;

	public GameObject send;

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

	public virtual void Main()
	{
	}
}
