/*
 * When the player enters with every torch in Torch emitting, plays BUp on BossDoor and shows
 * BossReward; leaving plays BDown and hides it again. FTorch, run as a coroutine, lights
 * FinalParticle, plays TorchOn and BDown, then after one second deactivates BossReward and
 * BossDoor.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class triggBossTorch : MonoBehaviour
{
	public ParticleSystem[] Torch;

	public GameObject FinalTorch;

	public ParticleSystem FinalParticle;

	public GameObject BossDoor;

	public GameObject BossReward;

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
			// Stops at the first unlit torch, leaving TorchOn false.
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
				BossDoor.GetComponent<Animation>().CrossFade("BUp");
				BossReward.SetActive(true);
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.GetComponent<Collider>().CompareTag("Player"))
		{
			// TorchOn is the value from the last entry, so the door closes on exit only if it was
			// opened.
			if (TorchOn)
			{
				BossDoor.GetComponent<Animation>().CrossFade("BDown");
				BossReward.SetActive(false);
			}
		}
	}

	public virtual IEnumerator FTorch()
	{
		FinalParticle.enableEmission = true;
		FinalTorch.GetComponent<Animation>().CrossFade("TorchOn");
		BossDoor.GetComponent<Animation>().CrossFade("BDown");
		// The wait gives the BDown crossfade time to play before the door is deactivated.
		yield return new WaitForSeconds(1);
		BossReward.active = false;
		BossDoor.active = false;
	}

	public virtual void Main()
	{
	}
}
