/*
 * On Fire1, sends the NavMeshAgent to the point clicked, found by a raycast of up to 100 units
 * from MainCamera. Desti, run as a coroutine, sends the agent to a transform and ignores clicks
 * for one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movemouseNav : MonoBehaviour
{
	private NavMeshAgent agent;

	public Camera MainCamera;

	public bool puede = true;

	public virtual void Start()
	{
		agent = GetComponent<NavMeshAgent>();
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			RaycastHit hit = default(RaycastHit);
			Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
			// Clicks are dropped while puede is false or the agent is disabled.
			if (Physics.Raycast(ray, out hit, 100f) && puede && GetComponent<NavMeshAgent>().enabled)
			{
				agent.SetDestination(hit.point);
			}
		}
	}

	public virtual IEnumerator Desti(Transform des)
	{
		puede = false;
		agent.SetDestination(des.position);
		yield return new WaitForSeconds(1);
		puede = true;
	}

	public virtual void Main()
	{
	}
}
