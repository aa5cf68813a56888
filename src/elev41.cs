/*
 * Moves the player between two landings like the other elevators, but takes the clip names from
 * animup and animDown. Entering the trigger shows the canvas that lugar selects. MoveUp and
 * DownELE, run as coroutines, hold the player at ElePos for 1.1 s, then place it at EleUp or
 * EleDown and swap the start colliders and cubes.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class elev41 : MonoBehaviour
{
	public Transform EleDown;

	public Transform EleUp;

	public Transform ElePos;

	public GameObject canvasup;

	public GameObject canvasdown;

	public GameObject elevator;

	public GameObject player;

	public GameObject cube1;

	public GameObject cube2;

	public GameObject colUp;

	public GameObject colDown;

	public movemouseNav mouseNavigation;

	public bool uping = false;

	public bool down = false;

	public bool lugar = true;

	/// <summary>
	/// Clip name played by MoveUp. It must be set: calling ToString on a null string throws.
	/// </summary>
	public string animup;

	public string animDown;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// While uping is true the player is put at ElePos every frame, overriding other movement.
		if (uping)
		{
			player.transform.position = ElePos.transform.position;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			if (lugar)
			{
				canvasup.SetActive(true);
			}
			else
			{
				canvasdown.SetActive(true);
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			if (lugar)
			{
				canvasup.SetActive(false);
			}
			else
			{
				canvasdown.SetActive(false);
			}
		}
	}

	public virtual IEnumerator MoveUp()
	{
		// cube2 is shown before the ride and cube1 hidden after it. Navigation and the agent stay
		// off for the 1.1 s so only Update places the player.
		cube2.SetActive(true);
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colUp.SetActive(false);
		elevator.GetComponent<Animation>().Play(animup.ToString());
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colDown.SetActive(true);
		uping = false;
		player.transform.position = EleUp.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
		cube1.SetActive(false);
	}

	public virtual IEnumerator DownELE()
	{
		// Reverse of MoveUp using animDown: cube1 is shown first, cube2 hidden last, and colUp
		// re-enabled.
		cube1.SetActive(true);
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colDown.SetActive(false);
		elevator.GetComponent<Animation>().Play(animDown.ToString());
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colUp.SetActive(true);
		uping = false;
		player.transform.position = EleDown.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
		cube2.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
