/*
 * Once SetTarget runs as a coroutine, this object eases toward the target each frame and is
 * destroyed two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class partiInst : MonoBehaviour
{
	private GameObject target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (target)
		{
			// The fraction is 0.15 plus 2×deltaTime, about 0.18 at 60 fps.
			transform.position = Vector3.Lerp(transform.position, target.transform.position, 0.15f + Time.deltaTime * 2);
		}
	}

	public virtual IEnumerator SetTarget(GameObject tar)
	{
		target = tar;
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
