/*
 * Each frame checks whether every torch particle system in Torch is emitting and, if so, activates
 * LitReward. LitReward is never deactivated here.
 */
using System;
using UnityEngine;

[Serializable]
public class TorchGroupWatcher : MonoBehaviour
{
	public ParticleSystem[] Torch;

	public GameObject LitReward;

	public bool TorchOn;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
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
			LitReward.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
