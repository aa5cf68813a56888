/*
 * Makes an object dodge the player: each allowed touch slides it toward six units past its spot
 * for 0.3 s. The fourth touch swaps it for anim1 and sets "Puede" to 1, which Instancia spawners
 * read.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class amague : MonoBehaviour
{
	public bool move = default;
	public float actualpos = default;
	public bool puede = default;
	public int count = default;
	public GameObject anim1;
	public bool Activado = true;

	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (move)
		{
			float newX = Mathf.Lerp(transform.position.x, actualpos + 6, Time.deltaTime * 8);
			Vector3 newPosition = transform.position;
			newPosition.x = newX;
			transform.position = newPosition;
		}
	}

	/// <summary>
	/// Unity runs this IEnumerator as a coroutine, so when a dodge starts, count rises only after
	/// the 0.3 s wait. Dodges need puede true.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("Player"))
		{
			if (puede && count <= 3)
			{
				puede = false;
				actualpos = transform.position.x;
				move = true;
				yield return new WaitForSeconds(0.3f);
				puede = true;
				move = false;
			}

			count++;
			if (count == 4)
			{
				anim1.transform.position = transform.position;
				anim1.gameObject.SetActive(true);
				gameObject.SetActive(false);
				PlayerPrefs.SetInt("Puede", 1);
				// Jumping to 5 keeps count from ever equalling 4 again.
				count = 5;
			}
		}
	}
}
