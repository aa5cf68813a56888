/*
 * Scores airtime. Each physics step it casts short rays up and down. While neither ray hits, it
 * adds points, grows a smoke emitter and the giros object, and plays a canvas entry animation. On
 * contact it shrinks them back and plays the exit animation. playAnim and playAnim1 make each
 * animation fire once per change between touching and airborne, and the two coroutines can block a
 * replay for three seconds. A persistent total under the GravityPoints key is shown at Start and
 * increased by SavePoints or GuardarPuntos, which also zero the run score.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GravityPoints : MonoBehaviour
{
	public bool golpe;

	/// <summary>
	/// Ray length for both casts, so with 0.1 a hit counts only within a tenth of a unit above or
	/// below the pivot.
	/// </summary>
	public float distancia;

	public bool playAnim;

	public bool playAnim1;

	public int puntosActuales;

	public Text puntos;

	public bool reproducida;

	public bool reproduciendo;

	public bool reproducida1;

	public bool reproduciendo1;

	public GameObject CanvasAnim;

	public GameObject giros;

	public ParticleEmitter humo;

	public Text GravityPoints1;

	public Text TotalGBFinish;

	public Text TotalGP;

	public GravityPoints()
	{
		distancia = 0.1f;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("GravityPoints"))
		{
			GravityPoints1.text = "0000";
			TotalGBFinish.text = "0000";
			int total = PlayerPrefs.GetInt("GravityPoints");
			TotalGP.text = total.ToString();
		}
		else
		{
			GravityPoints1.text = "0000";
			TotalGBFinish.text = "0000";
			TotalGP.text = "0000";
			PlayerPrefs.SetInt("GravityPoints", 0);
		}
	}

	public virtual void FixedUpdate()
	{
		if (Physics.Raycast(transform.position, Vector3.up, distancia) || Physics.Raycast(transform.position, Vector3.down, distancia))
		{
			golpe = true;
			giros.active = true;
			// Inside FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 each call closes 2%
			// of the gap to 0.032. The smoke below uses twice that fraction, and the airborne
			// branch uses far smaller ones.
			giros.transform.localScale = Vector3.Lerp(giros.transform.localScale, new Vector3(0.032f, 0.032f, 0.032f), Time.deltaTime);
			humo.maxSize = Mathf.Lerp(humo.maxSize, 0.21f, Time.deltaTime * 2);
			humo.minSize = Mathf.Lerp(humo.minSize, 0.21f, Time.deltaTime * 2);
			if (playAnim)
			{
				if (!reproducida1)
				{
					CanvasAnim.GetComponent<Animation>().Play("CanvasGPOINTsalida");
					StartCoroutine_Auto(reproducir1());
				}
				playAnim = false;
				playAnim1 = false;
			}
		}
		else
		{
			golpe = false;
			giros.active = true;
			giros.transform.localScale = Vector3.Lerp(giros.transform.localScale, new Vector3(0.08f, 0.08f, 0.08f), Time.deltaTime * 0.2f);
			humo.maxSize = Mathf.Lerp(humo.maxSize, 1.2f, Time.deltaTime * 0.1f);
			humo.minSize = Mathf.Lerp(humo.minSize, 1.2f, Time.deltaTime * 0.1f);
			// Points are counted per physics step, not per second: at 50 steps a second, one
			// airborne second adds 100.
			puntosActuales += 2;
			puntos.text = puntosActuales.ToString();
			if (!playAnim1)
			{
				if (!reproducida)
				{
					CanvasAnim.GetComponent<Animation>().Play("CanvasGPOINTentrada");
					StartCoroutine_Auto(reproducir());
				}
				playAnim1 = true;
				playAnim = true;
			}
		}
	}

	public virtual System.Collections.IEnumerator reproducir()
	{
		// Acts only when reproduciendo is true; reproducida then blocks a new entry animation for
		// three seconds.
		if (reproduciendo)
		{
			reproduciendo = false;
			reproducida = true;
			yield return new WaitForSeconds(3f);
			reproducida = false;
			reproduciendo = true;
		}
	}

	public virtual System.Collections.IEnumerator reproducir1()
	{
		if (reproduciendo1)
		{
			reproduciendo1 = false;
			reproducida1 = true;
			yield return new WaitForSeconds(3f);
			reproducida1 = false;
			reproduciendo1 = true;
		}
	}

	public virtual void SavePoints()
	{
		if (PlayerPrefs.HasKey("GravityPoints"))
		{
			GravityPoints1.text = "0000";
			TotalGBFinish.text = "0000";
			int total = PlayerPrefs.GetInt("GravityPoints");
			GravityPoints1.text = puntosActuales.ToString();
			total += puntosActuales;
			PlayerPrefs.SetInt("GravityPoints", total);
			TotalGBFinish.text = total.ToString();
			TotalGP.text = total.ToString();
		}
		else
		{
			GravityPoints1.text = "0000";
			TotalGBFinish.text = "0000";
			PlayerPrefs.SetInt("GravityPoints", puntosActuales);
			GravityPoints1.text = puntosActuales.ToString();
			TotalGBFinish.text = puntosActuales.ToString();
			TotalGP.text = puntosActuales.ToString();
		}
		puntosActuales = 0;
	}

	public virtual void GuardarPuntos()
	{
		GravityPoints1.text = "0000";
		TotalGBFinish.text = "0000";
		// GetInt returns 0 for a missing key, so without a saved total this stores just the run
		// score; TotalGBFinish stays at 0000 here.
		int total = PlayerPrefs.GetInt("GravityPoints");
		GravityPoints1.text = puntosActuales.ToString();
		total += puntosActuales;
		PlayerPrefs.SetInt("GravityPoints", total);
		TotalGP.text = total.ToString();
		puntosActuales = 0;
	}

	public virtual void Main()
	{
	}
}
