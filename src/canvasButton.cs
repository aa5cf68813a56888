/*
 * Torch stores the GameObject that BON and BOFF later send OnParticule or OffParticule to, so
 * Torch has to run before either button is used.
 */
using System;
using UnityEngine;

[Serializable]
public class canvasButton : MonoBehaviour
{
	private GameObject Send;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void BON()
	{
		Send.BroadcastMessage("OnParticule");
	}

	public virtual void BOFF()
	{
		Send.BroadcastMessage("OffParticule");
	}

	public virtual void Torch(GameObject torch)
	{
		Send = torch;
	}

	public virtual void Main()
	{
	}
}
