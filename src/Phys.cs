/*
 * Controls the player: while playing it moves right along x each physics step, flips global
 * gravity on Fire1 and eases the camera to match. Hitting a "CHUZO" object starts the Devolver
 * coroutine, which pulls the player toward the nearest "GameController" object for two seconds
 * before play resumes. Iniciar starts a run, PauseGame stops it and resets gravity and position,
 * and crossing a per-level x threshold calls FinishedLevel. Jugar gates movement, puede gates
 * gravity flips, and verificar blocks a second death while one is in progress.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Phys : MonoBehaviour
{
	public Transform StartPosition;
	public bool Inicio = default;
	public bool devolver = default;
	public Transform cam;
	public Transform camPosition;
	public Transform CamInversePosition;
	public Transform FinishedPosition;
	public bool LerpLeft = default;
	public bool LerpRight = default;
	public bool INVERTIR = default;
	public GameObject CanvasAnim;
	public GameObject Canvas;
	public GameObject globo;
	public GameObject globo1;
	public GameObject globo2;
	public bool Jugar = default;
	public Transform InicialPos;
	public bool puede = default;
	public GameObject CheckPoint;
	public GameObject contador;
	public AudioClip[] aud;
	public AudioClip perdio;
	public AudioClip audN;
	public AudioClip audG;
	public AudioClip golpe;
	public int num = default;
	public int Muertes = default;
	public bool verificar = default;
	public GameObject ADS;
	public GameObject FinishedAnimation;
	public int specialLevel = default;
	public AudioClip AudEsp1;
	public AudioClip AudEsp2;
	public AudioClip AudEsp3;
	public AudioClip AudEsp4;
	public AudioClip AudEsp5;
	public AudioSource audioParar;
	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;
	public GameObject object5;
	/// <summary>
	/// Guards FinishedLevel so its effects and the SavePoints message happen once per run; Iniciar
	/// clears it.
	/// </summary>
	private bool finishedLvl = default;

	/// <summary>
	/// Start later overrides LerpLeft, leaving the camera easing toward camPosition under normal
	/// gravity.
	/// </summary>
	public Phys()
	{
		this.LerpLeft = true;
		this.verificar = true;
	}

	public virtual void Start()
	{
		globo.gameObject.SetActive(false);
		globo1.gameObject.SetActive(false);
		globo2.gameObject.SetActive(true);
		LerpLeft = false;
		LerpRight = true;
		// Clears the shared "Puede" preference, so Instancia spawners pick random prefabs until
		// amague sets it to 1.
		PlayerPrefs.SetInt("Puede", 0);
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			if (puede) Invertir();
		}
		else if (Input.touchCount > 1 && Input.GetTouch(1).phase == UnityEngine.TouchPhase.Began)
		{
			PauseGame();
			audioParar.Stop();
			object1.SetActive(true);
			object2.SetActive(false);
			object3.SetActive(true);
			object4.SetActive(false);
			object5.SetActive(true);
		}
	}

	public virtual void FixedUpdate()
	{
		if (Jugar)
		{
			if (Inicio == false)
			{
				// At a 0.02 s fixed step, 0.15 per step is 7.5 units per second.
				float newX = transform.position.x + 0.15f;
				Vector3 newPosition = transform.position;
				newPosition.x = newX;
				transform.position = newPosition;
			}

			if (devolver)
			{
				// The nearest "GameController" object is the return target; at least one must
				// exist, or checkpoint is null.
				GameObject checkpoint = GetClosestObject("GameController");
				// Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s the factor is
				// (0.02 + 0.03) * 2 = 0.1, so each step closes 10% of the remaining gap.
				transform.position = Vector3.Lerp(transform.position, checkpoint.transform.position, (Time.deltaTime + 0.03f) * 2);
			}

			if (LerpRight)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosition.transform.position, Time.deltaTime * 2);
				// num records the gravity side for Devolver, which plays aud[num]: 1 under normal
				// gravity, 0 when inverted.
				num = 1;
			}

			if (LerpLeft)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, CamInversePosition.transform.position, Time.deltaTime * 2);
				num = 0;
			}
		}

		// These checks run even when Jugar is false, and specialLevel 0 has no threshold.
		// FinishedLevel acts only once, but the camera keeps easing to FinishedPosition each step
		// while the player is past the line.
		if (transform.position.x >= 635 && specialLevel == 2)
		{
			FinishedLevel();
			cam.transform.position = Vector3.Lerp(cam.transform.position, FinishedPosition.transform.position, Time.deltaTime * 2);
		}
		else if (transform.position.x >= 650 && specialLevel == 1)
		{
			FinishedLevel();
			cam.transform.position = Vector3.Lerp(cam.transform.position, FinishedPosition.transform.position, Time.deltaTime * 2);
		}
		else if (transform.position.x >= 880 && specialLevel == 3)
		{
			FinishedLevel();
			cam.transform.position = Vector3.Lerp(cam.transform.position, FinishedPosition.transform.position, Time.deltaTime * 2);
		}
		else if (transform.position.x >= 705 && specialLevel == 4)
		{
			FinishedLevel();
			cam.transform.position = Vector3.Lerp(cam.transform.position, FinishedPosition.transform.position, Time.deltaTime * 2);
		}
		else if (transform.position.x >= 485 && specialLevel == 5)
		{
			FinishedLevel();
			cam.transform.position = Vector3.Lerp(cam.transform.position, FinishedPosition.transform.position, Time.deltaTime * 2);
		}
	}

	public virtual IEnumerator Devolver()
	{
		contador.BroadcastMessage("MAXSCORE");
		GetComponent<AudioSource>().clip = perdio;
		GetComponent<AudioSource>().Play();
		devolver = true;
		// A kinematic body keeps gravity and collisions from fighting the lerp toward the
		// checkpoint in FixedUpdate.
		GetComponent<Rigidbody>().isKinematic = true;
		CanvasAnim.gameObject.SetActive(true);
		globo.gameObject.SetActive(false);
		globo1.gameObject.SetActive(true);
		globo2.gameObject.SetActive(false);
		yield return new WaitForSeconds(2);
		// If the run was paused or finished during the wait, the body stays kinematic and devolver
		// stays true until Iniciar resets them.
		if (Jugar)
		{
			GetComponent<Rigidbody>().isKinematic = false;
			globo1.gameObject.SetActive(false);
			globo.gameObject.SetActive(true);
			devolver = false;
			verificar = true;
			// A specialLevel outside 0 to 5 leaves perdio as the clip, so the loss sound replays.
			if (specialLevel == 0)
			{
				GetComponent<AudioSource>().clip = aud[num];
			}
			else if (specialLevel == 1)
			{
				GetComponent<AudioSource>().clip = AudEsp1;
			}
			else if (specialLevel == 2)
			{
				GetComponent<AudioSource>().clip = AudEsp2;
			}
			else if (specialLevel == 3)
			{
				GetComponent<AudioSource>().clip = AudEsp3;
			}
			else if (specialLevel == 4)
			{
				GetComponent<AudioSource>().clip = AudEsp4;
			}
			else if (specialLevel == 5)
			{
				GetComponent<AudioSource>().clip = AudEsp5;
			}

			GetComponent<AudioSource>().Play();
		}
	}

	public virtual void Invertir()
	{
		// After the toggle, exactly one of the two blocks below runs, since both test the new
		// value.
		INVERTIR = !INVERTIR;
		GetComponent<AudioSource>().PlayOneShot(audG);
		if (INVERTIR == false)
		{
			// Physics.gravity is global, so the flip affects every rigidbody in the scene.
			UnityEngine.Physics.gravity = new Vector3(0, -12.81f, 0);
			LerpLeft = false;
			LerpRight = true;
		}

		if (INVERTIR)
		{
			UnityEngine.Physics.gravity = new Vector3(0, 12.81f, 0);
			LerpRight = false;
			LerpLeft = true;
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag("CHUZO") && verificar && Jugar)
		{
			// verificar stays false until Devolver's wait ends, so contacts with other spikes
			// during the return are ignored.
			verificar = false;
			StartCoroutine(Devolver());
			Muertes++;
			// Muertes counts deaths: the first calls CallAD, the fifth calls CallInterstitial and
			// resets to 0, so the sixth calls CallAD again.
			if (Muertes >= 5)
			{
				ADS.gameObject.BroadcastMessage("CallInterstitial");
				Muertes = 0;
			}
			else if (Muertes == 1) ADS.gameObject.BroadcastMessage("CallAD");
		}

		if (col.impactForceSum.magnitude > 1) GetComponent<AudioSource>().PlayOneShot(golpe);
		// Outside a run, any spike touched becomes a trigger and stops blocking the body.
		if (col.gameObject.CompareTag("CHUZO") && Jugar == false) col.gameObject.GetComponent<Collider>().isTrigger = true;
	}

	public virtual void Iniciar()
	{
		// A specialLevel outside 0 to 5 keeps whatever clip was set before.
		if (specialLevel == 0)
		{
			GetComponent<AudioSource>().clip = audN;
		}
		else if (specialLevel == 1)
		{
			GetComponent<AudioSource>().clip = AudEsp1;
		}
		else if (specialLevel == 2)
		{
			GetComponent<AudioSource>().clip = AudEsp2;
		}
		else if (specialLevel == 3)
		{
			GetComponent<AudioSource>().clip = AudEsp3;
		}
		else if (specialLevel == 4)
		{
			GetComponent<AudioSource>().clip = AudEsp4;
		}
		else if (specialLevel == 5)
		{
			GetComponent<AudioSource>().clip = AudEsp5;
		}

		GetComponent<AudioSource>().Play();
		CanvasAnim.gameObject.SetActive(true);
		globo.gameObject.SetActive(true);
		globo1.gameObject.SetActive(false);
		globo2.gameObject.SetActive(false);
		Canvas.gameObject.SetActive(false);
		// Resets every run flag, including finishedLvl, so FinishedLevel can act again on this
		// run.
		Jugar = true;
		puede = true;
		GetComponent<Rigidbody>().isKinematic = false;
		devolver = false;
		verificar = true;
		finishedLvl = false;
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Salir()
	{
		Application.Quit();
	}

	/// <summary>
	/// Returns null when no object has the tag. Ties go to the later object because the test uses
	/// &lt;=, and the first pass compares gos[0] with itself.
	/// </summary>
	public virtual GameObject GetClosestObject(string tag)
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag(tag);
		GameObject closest = null;
		for (int i = 0; i < gos.Length; i++)
		{
			if (closest == null) closest = gos[i];
			if (Vector3.Distance(transform.position, gos[i].transform.position) <= Vector3.Distance(transform.position, closest.transform.position)) closest = gos[i];
		}

		return closest;
	}

	public virtual IEnumerator CHECK()
	{
		// Shows CheckPoint for 2.5 seconds; the wait only happens when this is started as a
		// coroutine.
		CheckPoint.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		CheckPoint.gameObject.SetActive(false);
	}

	public virtual void LoadScene()
	{
		Application.LoadLevel("Gravity-blow");
	}

	public virtual void PauseGame()
	{
		UnityEngine.Physics.gravity = new Vector3(0, -12.81f, 0);
		INVERTIR = false;
		LerpLeft = false;
		LerpRight = true;
		// Lerp with t = 1 returns the target, so the camera and player snap rather than ease.
		cam.transform.position = Vector3.Lerp(cam.transform.position, camPosition.transform.position, 1);
		globo.gameObject.SetActive(false);
		globo1.gameObject.SetActive(false);
		globo2.gameObject.SetActive(true);
		Canvas.gameObject.SetActive(true);
		CanvasAnim.gameObject.SetActive(false);
		transform.position = Vector3.Lerp(transform.position, InicialPos.transform.position, 1);
		Jugar = false;
		// With puede false, Update ignores Fire1 until Iniciar sets it again.
		puede = false;
		GetComponent<AudioSource>().Stop();
	}

	public virtual void SpecialLevelToPlay(int numLvl)
	{
		specialLevel = numLvl;
	}

	public virtual void FinishedLevel()
	{
		if (finishedLvl == false)
		{
			Jugar = false;
			// Gravity returns to normal so the body settles downward while the finish animation
			// plays.
			UnityEngine.Physics.gravity = new Vector3(0, -12.81f, 0);
			INVERTIR = false;
			LerpLeft = false;
			LerpRight = true;
			puede = false;
			FinishedAnimation.SetActive(true);
			FinishedAnimation.GetComponent<Animation>().Play("FinishedPoints");
			finishedLvl = true;
			// Sent to this object and all its children.
			BroadcastMessage("SavePoints");
		}
	}

	public virtual IEnumerator RestartGameFinish()
	{
		// Only sets audN; nothing here plays it.
		GetComponent<AudioSource>().clip = audN;
		globo.gameObject.SetActive(false);
		globo1.gameObject.SetActive(false);
		globo2.gameObject.SetActive(true);
		LerpLeft = false;
		LerpRight = true;
		yield return new WaitForSeconds(1);
		FinishedAnimation.SetActive(false);
		// After the one-second wait, the camera jumps straight to camPosition instead of easing.
		cam.transform.position = camPosition.transform.position;
	}

	public virtual void PauseGame1()
	{
		// Runs the same steps as the second-touch branch in Update, as a single callable method.
		PauseGame();
		audioParar.Stop();
		object1.SetActive(true);
		object2.SetActive(false);
		object3.SetActive(true);
		object4.SetActive(false);
		object5.SetActive(true);
	}
}
