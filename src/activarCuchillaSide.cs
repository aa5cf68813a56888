/*
 * When a Player-tagged collider enters this trigger, cross-fades the cuchilla object's Animation
 * to the clip named by animName.
 */
using System;
using UnityEngine;

[Serializable]
public class activarCuchillaSide : MonoBehaviour
{
	public string animName;

	public GameObject cuchilla;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			cuchilla.GetComponent<Animation>().CrossFade(animName);
		}
	}

	public virtual void Main()
	{
	}
}
