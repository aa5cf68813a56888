/*
 * Runs the PinchosUD clip at 1.6× speed. StopAnim slows it to 0.3 for four seconds while both
 * button clips play.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class pinchos : MonoBehaviour
{
	public GameObject ButtonOne;

	public GameObject ButtonTwo;

	public virtual void Start()
	{
		GetComponent<Animation>()["PinchosUD"].speed = 1.6f;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator StopAnim()
	{
		GetComponent<Animation>()["PinchosUD"].speed = 0.3f;
		ButtonOne.GetComponent<Animation>().Play("boton1");
		ButtonTwo.GetComponent<Animation>().Play("boton2");
		yield return new WaitForSeconds(4f);
		// Restores the speed to 1, not to the 1.6 set in Start.
		GetComponent<Animation>()["PinchosUD"].speed = 1f;
	}

	public virtual void Main()
	{
	}
}
