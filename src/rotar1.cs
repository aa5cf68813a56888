/*
 * While On is set, turns this object about Vector3.left by vel on every physics step. Activar,
 * Desa and the 2.5 s delayed Activar2 switch it on and off.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class rotar1 : MonoBehaviour
{
	public float vel;

	public bool On;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (On)
		{
			transform.RotateAround(Vector3.left, vel);
		}
	}

	public virtual void Activar()
	{
		On = true;
	}

	public virtual void Desa()
	{
		On = false;
	}

	public virtual IEnumerator Activar2()
	{
		yield return new WaitForSeconds(2.5f);
		On = true;
	}

	public virtual void Main()
	{
	}
}
