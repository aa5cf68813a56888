/*
 * Moves a base through four states indexed by actual. ActiveELE advances the index and sets the
 * lamps and cube1, while Update eases Base toward POS[actual]. While ball or ball1 is set, Update
 * also eases the player toward balls[actual] or balls1[actual]. Ball and Ball1 are coroutines that
 * raise those flags for about a second and set lamp, obstacle and collider objects. Both do
 * nothing on their first call except set first (Ball also hides can).
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rotateBase : MonoBehaviour
{
	public Transform[] POS;

	public GameObject Base;

	public bool rotat = true;

	public int actual;

	public GameObject Obstacle;

	public GameObject Lamp271;

	public GameObject Lamp180;

	public GameObject Lamp91;

	public GameObject inicio1;

	public GameObject cube1;

	public GameObject player;

	public GameObject playerSp;

	public bool ball;

	public bool ball1;

	public bool first;

	public Transform[] balls;

	public Transform[] balls1;

	public GameObject ignoreCol;

	public GameObject ignoreCol1;

	public GameObject ignoreCol2;

	public GameObject ignoreCol3;

	public GameObject can;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (rotat)
		{
			// The fraction is 0.1 plus 2×deltaTime, about 0.13 at 60 fps, so Base approaches
			// quickly but not in one frame.
			Base.transform.rotation = Quaternion.Lerp(Base.transform.rotation, POS[actual].rotation, 0.1f + Time.deltaTime * 2);
		}
		if (ball)
		{
			// If both flags are set, the balls1 lerp runs last and wins for that frame.
			player.transform.position = Vector3.Lerp(player.transform.position, balls[actual].position, 0.1f + Time.deltaTime * 2);
		}
		if (ball1)
		{
			player.transform.position = Vector3.Lerp(player.transform.position, balls1[actual].position, 0.1f + Time.deltaTime * 2);
		}
	}

	public virtual void ActiveELE()
	{
		// Wraps 3 back to 0, so POS, balls and balls1 need at least four entries.
		actual++;
		if (actual == 4)
		{
			actual = 0;
		}
		// States 1 and 2 light all three lamps and show cube1; state 0 turns off Lamp91 and cube1;
		// state 3 leaves them unchanged.
		if (actual == 2)
		{
			Lamp271.SetActive(true);
			Lamp180.SetActive(true);
			Lamp91.SetActive(true);
			cube1.SetActive(true);
		}
		if (actual == 1)
		{
			Lamp271.SetActive(true);
			Lamp180.SetActive(true);
			Lamp91.SetActive(true);
			cube1.SetActive(true);
		}
		if (actual == 0)
		{
			Lamp271.SetActive(true);
			Lamp180.SetActive(true);
			Lamp91.SetActive(false);
			cube1.SetActive(false);
		}
	}

	public virtual IEnumerator Ball()
	{
		if (first)
		{
			ball = true;
			ignoreCol.active = false;
			// In state 3, playerSp and Obstacle are hidden; playerSp returns after 0.3 seconds,
			// and ignoreCol after a further 0.7.
			if (actual == 3)
			{
				playerSp.active = false;
				Obstacle.SetActive(false);
			}
			yield return new WaitForSeconds(0.3f);
			playerSp.active = true;
			yield return new WaitForSeconds(0.7f);
			ignoreCol.active = true;
			ball = false;
		}
		else
		{
			// On the first call only can is hidden.
			can.SetActive(false);
		}
		first = true;
	}

	public virtual IEnumerator Ball1()
	{
		if (first)
		{
			ball1 = true;
			yield return new WaitForSeconds(1);
			ball1 = false;
			if (actual == 4)
			{
				actual = 0;
			}
			// Unlike ActiveELE, this sets Obstacle in every state, and state 3 hides Obstacle and
			// lights Lamp271.
			if (actual == 3)
			{
				Obstacle.SetActive(false);
				Lamp271.SetActive(true);
			}
			if (actual == 2)
			{
				Lamp271.SetActive(false);
				Lamp180.SetActive(true);
				Lamp91.SetActive(true);
				cube1.SetActive(true);
				Obstacle.SetActive(true);
			}
			if (actual == 1)
			{
				Obstacle.SetActive(true);
				Lamp271.SetActive(true);
				Lamp180.SetActive(false);
				Lamp91.SetActive(true);
				cube1.SetActive(true);
			}
			if (actual == 0)
			{
				Obstacle.SetActive(true);
				Lamp271.SetActive(true);
				Lamp180.SetActive(true);
				Lamp91.SetActive(false);
				cube1.SetActive(false);
			}
		}
		first = true;
	}

	public virtual void Main()
	{
	}
}
