/*
 * Slides this object toward positions[actual] each frame. On Next or Back it clamps actual and
 * shows only obj[actual].
 */
using UnityEngine;
using System;

[Serializable]
public class selectLVL : MonoBehaviour
{
	public Transform[] positions;

	public GameObject[] obj;

	public int actual;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// actual must be a valid index into positions, or this lookup throws.
		transform.position = Vector3.Lerp(transform.position, positions[actual].position, 0.15f + Time.deltaTime * 2);
	}

	public virtual void Next()
	{
		actual++;
		// Clamped to the last index: with 3 positions, Next from 2 gives 3, which is set back to
		// 2.
		if (actual >= positions.Length)
		{
			actual = positions.Length - 1;
		}

		for (int i = 0; i < obj.Length; i++)
		{
			if (i == actual)
			{
				obj[i].SetActive(true);
			}
			else
			{
				obj[i].SetActive(false);
			}
		}
	}

	public virtual void Back()
	{
		actual--;
		if (0 >= actual)
		{
			actual = 0;
		}

		for (int i = 0; i < obj.Length; i++)
		{
			if (i == actual)
			{
				obj[i].SetActive(true);
			}
			else
			{
				obj[i].SetActive(false);
			}
		}
	}

	public virtual void Main()
	{
	}
}
