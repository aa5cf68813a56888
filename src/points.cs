/*
 * Tracks mana and shows it as orbs: the first mana orbs are active and the rest hidden. An
 * AGUA-tagged collision adds 2, while Less and Plus change mana by one and send BON or BOFF to
 * canv.
 */
using System;
using UnityEngine;

[Serializable]
public class points : MonoBehaviour
{
	public int mana = 1;

	public GameObject canv;

	public GameObject[] orbes;

	public virtual void Start()
	{
		UpdateOrbes();
	}

	public virtual void UpdateOrbes()
	{
		int i = 0;
		while (i < orbes.Length)
		{
			// E.g. mana 3 with five orbs shows orbs 0–2 and hides 3 and 4.
			if (i < mana)
			{
				orbes[i].active = true;
			}
			else
			{
				orbes[i].active = false;
			}
			i++;
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.collider.CompareTag("AGUA"))
		{
			UnityEngine.Object.Destroy(col.gameObject);
			mana += 2;
			UpdateOrbes();
		}
	}

	public virtual void Less()
	{
		// At zero nothing happens, so BON is not sent.
		if (mana <= 0)
		{
			return;
		}
		mana--;
		UpdateOrbes();
		canv.BroadcastMessage("BON");
	}

	public virtual void Plus()
	{
		mana++;
		UpdateOrbes();
		canv.BroadcastMessage("BOFF");
	}

	public virtual void Main()
	{
	}
}
