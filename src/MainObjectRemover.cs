/*
 * Destroys the principal object when a DeleteThis message arrives, such as the one FinishDeleter
 * broadcasts.
 */
using System;
using UnityEngine;

[Serializable]
public class MainObjectRemover : MonoBehaviour
{
	public GameObject principal;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void DeleteThis()
	{
		Destroy(principal.gameObject);
	}
}
