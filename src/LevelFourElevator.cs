/*
 * Runs a one-way elevator ride down. Entering the trigger shows canvasup. DownELE, run as a
 * coroutine, holds the player at ElePos while the elevator clip plays, then places it at EleDown
 * and turns on colUp.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class LevelFourElevator : MonoBehaviour
{
	public Transform EleDown;

	public Transform ElePos;

	public GameObject canvasup;

	public GameObject elevator;

	public GameObject player;

	public GameObject cube1;

	public GameObject cube2;

	public GameObject colUp;

	public GameObject colDown;

	public movemouseNav mouseNavigation;

	public bool uping = false;

	public bool down = false;

	/// <summary>
	/// Only while lugar is true do the trigger handlers show or hide canvasup.
	/// </summary>
	public bool lugar = true;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Written every frame while uping is true, so the player stays at ElePos for the whole
		// ride instead of being placed there once.
		if (uping)
		{
			player.transform.position = ElePos.transform.position;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player") && lugar)
		{
			canvasup.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.CompareTag("Player") && lugar)
		{
			canvasup.SetActive(false);
		}
	}

	public virtual IEnumerator DownELE()
	{
		// Navigation is switched off before uping is set, so neither the agent nor the mouse
		// control moves the player while Update holds it in place.
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colDown.SetActive(false);
		elevator.GetComponent<Animation>().Play("1upFondoB");
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colUp.SetActive(true);
		uping = false;
		player.transform.position = EleDown.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
