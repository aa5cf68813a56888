/*
 * Start runs as a coroutine: one second after the object starts, it activates act and deactivates
 * DisabledObject, once.
 */
using System;
using UnityEngine;

[Serializable]
public class activetime : MonoBehaviour
{
	public GameObject act;

	public GameObject DisabledObject;

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		act.SetActive(true);
		DisabledObject.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
