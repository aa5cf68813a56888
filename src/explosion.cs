/*
 * On a collision with a Player-tagged collider, spawns the Explosion prefab at this object's
 * position with no rotation, then deactivates this object.
 */
using UnityEngine;
using System;

[Serializable]
public class explosion : MonoBehaviour
{
	public GameObject Explosion;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.collider.CompareTag("Player"))
		{
			Instantiate(Explosion, this.transform.position, Quaternion.identity);
			this.gameObject.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
