/*
 * Moves the player between two landings using the p2 and p2b clips. Entering the trigger shows the
 * up or down canvas, as chosen by lugar. MoveUp and DownELE, run as coroutines, hold the player at
 * ElePos for 1.1 s, then place it at EleUp or EleDown. They also swap which start collider and
 * which cube stays active.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class elev1 : MonoBehaviour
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

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// While uping is true the player is put at ElePos every frame, overriding other movement
		// until the coroutine clears the flag.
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

	/// <summary>
	/// Hides the canvas chosen by the current lugar, so the matching canvas closes only if lugar is
	/// unchanged since entry.
	/// </summary>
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
		// cube2 comes on before the ride and cube1 goes off after it, so both exist during the 1.1
		// s. Afterwards only cube2 remains, and colDown is ready for the return.
		cube2.SetActive(true);
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colUp.SetActive(false);
		elevator.GetComponent<Animation>().Play("p2");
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
		// Reverse of MoveUp: cube1 is shown first, cube2 is hidden last, and colUp is enabled
		// again for the next ride up.
		cube1.SetActive(true);
		player.GetComponent<NavMeshAgent>().enabled = false;
		mouseNavigation.enabled = false;
		uping = true;
		colDown.SetActive(false);
		elevator.GetComponent<Animation>().Play("p2b");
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
