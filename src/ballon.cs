/*
 * Controls the player balloon. Holding Fire1 pushes it up each physics step, and key presses
 * latched in Update switch between a shield and a ghost mode in FixedUpdate. A collision with a
 * CHUZO-tagged object is ignored in ghost mode and harmless with the shield. Otherwise it costs a
 * life, stops the camera and movement through messages and returns the balloon to startPos's x; at
 * zero lives the two menus appear.
 */
using System;
using UnityEngine;

[Serializable]
public class ballon : MonoBehaviour
{
	public int ForceAmount;

	public GameObject BalloonModel;

	public Transform TiltWhileHeld;

	public Transform TiltWhileFalling;

	public Transform rotN;

	public Transform startPos;

	/// <summary>
	/// False from the moment Fire1 pushes until any collision; while false, the model eases toward
	/// TiltWhileFalling instead of rotN.
	/// </summary>
	public bool normal;

	public GameObject Armadura;

	public GameObject Ghost;

	public GameObject ArmaduraChild;

	public bool ShieldOn;

	public bool GhostOn;

	public GameObject cam;

	public GameObject Menu1;

	public GameObject Menu2;

	public int lives;

	public GameObject[] imagesLives;

	private bool spaceDown;

	private bool aDown;

	public ballon()
	{
		lives = 3;
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// A key goes down for one frame, which may have no physics step, so it is kept for the next
	/// FixedUpdate.
	/// </summary>
	public virtual void Update()
	{
		spaceDown |= Input.GetKeyDown(KeyCode.Space);
		aDown |= Input.GetKeyDown(KeyCode.A);
	}

	public virtual void FixedUpdate()
	{
		if (Input.GetButton("Fire1"))
		{
			GetComponent<Rigidbody>().AddForce(Vector3.up * ForceAmount);
			normal = false;
			BalloonModel.transform.rotation = Quaternion.Lerp(BalloonModel.transform.rotation, TiltWhileHeld.rotation, Time.deltaTime);
		}
		else if (!normal)
		{
			BalloonModel.transform.rotation = Quaternion.Lerp(BalloonModel.transform.rotation, TiltWhileFalling.rotation, Time.deltaTime);
		}
		else
		{
			BalloonModel.transform.rotation = Quaternion.Lerp(BalloonModel.transform.rotation, rotN.rotation, Time.deltaTime * 2);
		}
		if (spaceDown)
		{
			spaceDown = false;
			ArmaduraChild.SetActive(true);
			Ghost.SetActive(false);
			Armadura.GetComponent<Animation>().Play("armadura");
			ShieldOn = true;
			GhostOn = false;
		}
		if (aDown)
		{
			aDown = false;
			ArmaduraChild.SetActive(false);
			Ghost.SetActive(true);
			Armadura.GetComponent<Animation>().Play("armadura");
			ShieldOn = false;
			GhostOn = true;
			tag = "AGUA";
		}
	}

	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision col)
	{
		normal = true;
		if (col.collider.CompareTag("CHUZO"))
		{
			if (GhostOn)
			{
				// Stops physics between this pair of colliders from now on, even after ghost mode
				// ends.
				Physics.IgnoreCollision(col.collider, GetComponent<Collider>());
			}
			else if (!ShieldOn)
			{
				cam.BroadcastMessage("Trackoff");
				BroadcastMessage("Againoff");
				Vector3 position = transform.position;
				position.x = startPos.position.x;
				transform.position = position;
				lives--;
				// Each pass indexes by lives, so this hides imagesLives[lives] when lives is 0 to
				// 3: going from 3 to 2 hides element 2, and from 1 to 0 hides element 0.
				for (int i = 3; i >= 1; i--)
				{
					if (lives <= i && lives >= 0)
					{
						imagesLives[lives].SetActive(false);
					}
				}
				if (lives <= 0)
				{
					Menu1.SetActive(true);
					// OnCollisionEnter runs as a coroutine, so this wait delays only Menu2, not
					// the physics step.
					yield return new WaitForSeconds(2f);
					Menu2.SetActive(true);
					BroadcastMessage("Againoff");
				}
			}
		}
	}

	public virtual void ToMenu()
	{
		Application.LoadLevel("Menu");
	}

	public virtual void NewAgain()
	{
		Application.LoadLevel("test");
	}

	public virtual void Main()
	{
	}
}
