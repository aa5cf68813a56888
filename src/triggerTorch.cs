/*
 * Controls one torch, two button objects and their rewards. On entry, registers this GameObject
 * with canv through the Torch broadcast, so canvasButton's BON and BOFF reach OnParticule and
 * OffParticule here, and opens the button matching the torch state. On exit, closes that button
 * and hides both rewards. OnParticule lights the torch and switches to button two, and
 * OffParticule reverses that; each sets TorchOn and TorchOff to opposite values.
 */
using System;
using UnityEngine;

[Serializable]
public class triggerTorch : MonoBehaviour
{
	public GameObject Torch;

	public bool TorchOn;

	public bool TorchOff = true;

	public ParticleSystem particulas;

	public GameObject ButtonOne;

	public GameObject ButtonTwo;

	public GameObject ButtonOneReward;

	public GameObject ButtonTwoReward;

	public GameObject canv;

	private GameObject player;

	public virtual void Start()
	{
		// Both rewards start hidden until the player enters or a particle toggle arrives.
		ButtonOneReward.active = false;
		ButtonTwoReward.active = false;
		player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<Collider>().CompareTag("Player"))
		{
			// Sent on every entry, so the canvas buttons act on the torch the player reached last.
			canv.BroadcastMessage("Torch", this.gameObject);
			// TorchOn is checked first, so button two wins if both flags were somehow set.
			if (TorchOn)
			{
				ButtonTwo.GetComponent<Animation>().CrossFade("Open2");
				ButtonTwoReward.active = true;
			}
			else if (TorchOff)
			{
				ButtonOne.GetComponent<Animation>().CrossFade("Open1");
				ButtonOneReward.active = true;
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.GetComponent<Collider>().CompareTag("Player"))
		{
			if (TorchOn)
			{
				ButtonTwo.GetComponent<Animation>().CrossFade("Close2");
			}
			else if (TorchOff)
			{
				ButtonOne.GetComponent<Animation>().CrossFade("Close1");
			}
			// Both rewards are hidden on exit whatever the torch state.
			ButtonTwoReward.active = false;
			ButtonOneReward.active = false;
		}
	}

	public virtual void OnParticule()
	{
		particulas.enableEmission = true;
		Torch.GetComponent<Animation>().CrossFade("TorchOn");
		TorchOn = true;
		ButtonOne.GetComponent<Animation>().CrossFade("Close1");
		ButtonTwo.GetComponent<Animation>().CrossFade("Open2");
		ButtonTwoReward.active = true;
		ButtonOneReward.active = false;
		// TorchOff is cleared so later entries open button two rather than button one.
		TorchOff = false;
	}

	public virtual void OffParticule()
	{
		particulas.enableEmission = false;
		Torch.GetComponent<Animation>().CrossFade("TorchOff");
		ButtonTwo.GetComponent<Animation>().CrossFade("Close2");
		ButtonOne.GetComponent<Animation>().CrossFade("Open1");
		ButtonOneReward.active = true;
		ButtonTwoReward.active = false;
		TorchOff = true;
		// Restores the start state (TorchOn false, TorchOff true), so the next entry opens button
		// one.
		TorchOn = false;
	}

	public virtual void Main()
	{
	}
}
