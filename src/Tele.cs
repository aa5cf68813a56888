/*
 * Moves player to pos whenever any collider enters this trigger, with no tag check.
 */
using System;
using UnityEngine;

[Serializable]
public class Tele : MonoBehaviour
{
	public GameObject player;

	public movemouseNav MouseNavigation;

	public Transform pos;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		// The NavMeshAgent drives the transform while enabled, so it and click-navigation are
		// switched off for the jump and re-enabled afterwards.
		player.GetComponent<NavMeshAgent>().enabled = false;
		MouseNavigation.enabled = false;
		player.transform.position = pos.position;
		MouseNavigation.enabled = true;
		player.GetComponent<NavMeshAgent>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
