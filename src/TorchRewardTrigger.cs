/*
 * When the player enters, shows TorchReward if every torch in Torch is emitting, and hides it
 * again on exit. The torches are checked only on entry.
 */
using System;
using UnityEngine;

[Serializable]
public class TorchRewardTrigger : MonoBehaviour
{
	public ParticleSystem[] Torch;

	public GameObject FinalTorch;

	public ParticleSystem FinalParticle;

	public GameObject TorchReward;

	public bool TorchOn;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<Collider>().CompareTag("Player"))
		{
			// Stops at the first unlit torch and leaves TorchOn false.
			int i = 0;
			while (i < Torch.Length)
			{
				if (Torch[i].enableEmission)
				{
					TorchOn = true;
				}
				else
				{
					TorchOn = false;
					break;
				}
				i++;
			}
			if (TorchOn)
			{
				TorchReward.SetActive(true);
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.GetComponent<Collider>().CompareTag("Player"))
		{
			// TorchOn still holds the value from entry, so a reward shown then is hidden even if a
			// torch went out meanwhile.
			if (TorchOn)
			{
				TorchReward.SetActive(false);
			}
		}
	}

	public virtual void Main()
	{
	}
}
