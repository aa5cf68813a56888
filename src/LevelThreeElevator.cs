/*
 * Runs an elevator with three destinations. Entering the trigger shows canvasup or canvasdown,
 * depending on lugar. Each coroutine holds the player at ElePos for 1.1 s while an elevator clip
 * plays, then places it at a landing: MoveUp at EleUp, DownELE at EleDown and MoveUpUltimate at
 * posUp. Each trip turns off the collider that started it and turns on the one for the next trip.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class LevelThreeElevator : MonoBehaviour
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

	public GameObject colUlti;

	public Transform posUp;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Set every frame while uping is true, so the player stays at ElePos for the whole ride
		// rather than being moved once.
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
		// Hides whichever canvas the current lugar selects. If lugar changes while the player is
		// inside, the canvas shown on entry stays visible.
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
		// The agent and mouse navigation are disabled before the ride so nothing else steers the
		// player. Both come back only after the 1.1 s wait.
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colUp.SetActive(false);
		elevator.GetComponent<Animation>().Play("1up");
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colDown.SetActive(true);
		uping = false;
		player.transform.position = EleUp.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
	}

	public virtual IEnumerator DownELE()
	{
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colDown.SetActive(false);
		elevator.GetComponent<Animation>().Play("1upB");
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colUp.SetActive(true);
		uping = false;
		player.transform.position = EleDown.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
	}

	/// <summary>
	/// Ends with colUlti off and colUp on, the same collider state DownELE leaves, so the next ride
	/// starts from colUp.
	/// </summary>
	public virtual IEnumerator MoveUpUltimate()
	{
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colUlti.SetActive(false);
		elevator.GetComponent<Animation>().Play("1upFondo");
		yield return new WaitForSeconds(1.1f);
		mouseNavigation.enabled = true;
		colUp.SetActive(true);
		uping = false;
		player.transform.position = posUp.transform.position;
		player.GetComponent<NavMeshAgent>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
