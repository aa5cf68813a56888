/*
 * Each frame activates LitRewardFirst or LitRewardSecond as Torch1 or Torch2 emits, and activates
 * LitRewardMain once every torch in Torch emits. None of the rewards is switched off here.
 */
using System;
using UnityEngine;

[Serializable]
public class TorchLightSwitch : MonoBehaviour
{
	public ParticleSystem[] Torch;

	public GameObject LitRewardMain;

	public GameObject LitRewardSecond;

	public GameObject LitRewardFirst;

	public bool TorchOn;

	public ParticleSystem Torch1;

	public ParticleSystem Torch2;

	public GameObject Torch11;

	public GameObject Torch22;

	public GameObject Torch11ob;

	public GameObject Torch22ob;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Torch1.enableEmission)
		{
			LitRewardFirst.SetActive(true);
		}
		if (Torch2.enableEmission)
		{
			LitRewardSecond.SetActive(true);
		}
		// Stops at the first torch that is not emitting and leaves TorchOn false; an empty array
		// keeps TorchOn's previous value.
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
			LitRewardMain.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
