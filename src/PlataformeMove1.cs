/*
 * Follows the player the same way as PlataformeMove, with the objects group shown only while it
 * follows. The group is hidden at Start and shown when a Player-tagged collider enters. It is
 * hidden again on any trigger exit, or on any physics step where following stops, such as when the
 * platform's world x leaves inicio - 1 to limite.
 */
using System;
using UnityEngine;

[Serializable]
public class PlataformeMove1 : MonoBehaviour
{
	public bool startMove;

	public GameObject player;

	public int limite;

	public int inicio;

	public GameObject objects;

	public virtual void Start()
	{
		objects.SetActive(false);
	}

	public virtual void FixedUpdate()
	{
		if (startMove && !(transform.position.x > limite) && !(transform.position.x < inicio - 1))
		{
			Vector3 position = transform.position;
			position.x = player.transform.position.x;
			transform.position = position;
		}
		else
		{
			objects.SetActive(false);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			player = col.gameObject;
			startMove = true;
			objects.gameObject.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		objects.gameObject.SetActive(false);
		startMove = false;
		Vector3 localPosition = transform.localPosition;
		localPosition.x = inicio;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
