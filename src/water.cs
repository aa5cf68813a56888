/*
 * Sequences water effects with timed coroutines. Rotor objects are started by broadcasting Activar
 * and stopped with Desa, methods that rotar and rotar1 define. inicie starts the particles and two
 * rotors after 3 and 4 s, inicie1 starts rotor3 at once, and finalT shows the final obstacles.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class water : MonoBehaviour
{
	public GameObject particulas;

	public GameObject rotor;

	public GameObject rotor2;

	public GameObject rotor3;

	public GameObject rotor4;

	public GameObject rotorO;

	public GameObject rotorObs;

	public ParticleEmitter part;

	public GameObject rotorObsF;

	public GameObject rotorObsftr;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator inicie()
	{
		yield return new WaitForSeconds(3f);
		particulas.SetActive(true);
		yield return new WaitForSeconds(1f);
		// BroadcastMessage reaches the named object and all its children, so each rotor needs a
		// component with Activar somewhere in its hierarchy.
		rotor.BroadcastMessage("Activar");
		rotor2.BroadcastMessage("Activar");
	}

	public virtual void inicie1()
	{
		rotor3.BroadcastMessage("Activar");
	}

	public virtual IEnumerator inicie2()
	{
		yield return new WaitForSeconds(1f);
		rotorObs.SetActive(true);
		rotor4.BroadcastMessage("Activar");
		yield return new WaitForSeconds(4f);
		rotorO.GetComponent<Animation>().CrossFade("r2");
		yield return new WaitForSeconds(5f);
		rotorObs.SetActive(false);
		// Emission stops 10 s after inicie2 starts, after rotorObs has been active for 9 s. rotor4
		// halts one second later, 11 s in.
		part.emit = false;
		yield return new WaitForSeconds(1f);
		rotor4.BroadcastMessage("Desa");
	}

	public virtual IEnumerator finalT()
	{
		rotorObsF.SetActive(true);
		yield return new WaitForSeconds(1f);
		rotorObs.SetActive(true);
		rotor4.BroadcastMessage("Activar");
		yield return new WaitForSeconds(4f);
		rotorObsftr.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
