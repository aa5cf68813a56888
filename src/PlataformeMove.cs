/*
 * Makes the platform follow the player's x after the player enters its trigger, while its world x
 * stays between inicio - 1 and limite. Once outside that range it stops following, and any trigger
 * exit resets its local x to inicio.
 */
using System;
using UnityEngine;

[Serializable]
public class PlataformeMove : MonoBehaviour
{
	public bool startMove;

	public GameObject player;

	public int limite;

	public int inicio;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (startMove && !(transform.position.x > limite) && !(transform.position.x < inicio - 1))
		{
			Vector3 position = transform.position;
			position.x = player.transform.position.x;
			transform.position = position;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			player = col.gameObject;
			startMove = true;
		}
	}

	public virtual void OnTriggerExit()
	{
		startMove = false;
		Vector3 localPosition = transform.localPosition;
		localPosition.x = inicio;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
