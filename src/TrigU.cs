/*
 * Moves the player to the PosD side. The player is hidden behind FalseBall for two seconds while
 * Update lerps the elevator toward EleposD. ActiveELE starts the Move coroutine, which then swaps
 * the ColD/ColU and TColD/TColU colliders. TrigD performs the mirror steps.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class TrigU : MonoBehaviour
{
	public Transform PosD;

	public Transform PosU;

	public GameObject Player;

	public GameObject Elevator;

	public Transform EleposD;

	public Transform EleposU;

	public GameObject FalseBall;

	public GameObject ColD;

	public GameObject ColU;

	public GameObject TColD;

	public GameObject TColU;

	public GameObject canv;

	public bool acti = false;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (acti)
		{
			Player.transform.position = Vector3.Lerp(Player.transform.position, PosU.transform.position, 0.1f + Time.deltaTime * 3);
			// Each frame the elevator covers a fraction of its remaining distance. At 60 fps that
			// is 0.1 + 2/60 ≈ 0.13, so it closes in without overshooting for as long as acti is
			// true.
			Elevator.transform.position = Vector3.Lerp(Elevator.transform.position, EleposD.transform.position, 0.1f + Time.deltaTime * 2);
			Player.transform.position = PosD.transform.position;
		}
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

	public virtual IEnumerator Move()
	{
		// acti keeps Update moving the elevator for both waits. The real player is hidden and
		// FalseBall is shown in its place.
		acti = true;
		Player.SetActive(false);
		FalseBall.SetActive(true);
		yield return new WaitForSeconds(1f);
		ColD.SetActive(false);
		Player.transform.position = PosD.transform.position;
		yield return new WaitForSeconds(1f);
		// After the second wait the collider sets are swapped, and the player reappears at PosD.
		// Clearing acti then ends the elevator lerp.
		ColU.SetActive(true);
		ColD.SetActive(false);
		TColU.SetActive(false);
		TColD.SetActive(true);
		FalseBall.SetActive(false);
		Player.SetActive(true);
		acti = false;
		canv.SetActive(false);
	}

	public virtual void ActiveELE()
	{
		StartCoroutine(Move());
	}

	public virtual void Main()
	{
	}
}
