/*
 * Shows a score of three times the straight-line distance between this object and target,
 * refreshed every physics step, and keeps a best score in PlayerPrefs under MAXS. Start only reads
 * the stored best back; MAXSCORE has to be called from elsewhere to compare the current score and
 * store it when higher.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Distancia : MonoBehaviour
{
	public Transform target;

	public Transform myTransform;

	public Text distanceTextMesh1;

	public Text distanceTextMesh2;

	public string currentDistance = string.Empty;

	public int LastDistance;

	public int maxScore;

	public int distance;

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("MAXS"))
		{
			distanceTextMesh2.text = "MaxScore: " + PlayerPrefs.GetInt("MAXS").ToString();
			maxScore = PlayerPrefs.GetInt("MAXS");
		}
		else
		{
			maxScore = 0;
		}
		myTransform = transform;
		// Keeps the screen on while playing.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void FixedUpdate()
	{
		// The cast truncates before the ×3, e.g. 7.9 units gives distance 7 and a shown score of
		// 21.
		distance = (int) (target.position - myTransform.position).magnitude;
		currentDistance = distance.ToString("F0");
		LastDistance = distance;
		distanceTextMesh1.text = "Score: " + (distance * 3).ToString("F0");
	}

	public virtual void MAXSCORE()
	{
		maxScore = PlayerPrefs.GetInt("MAXS");
		if (distance * 3 > maxScore)
		{
			PlayerPrefs.SetInt("MAXS", distance * 3);
			distanceTextMesh2.text = "MaxScore: " + PlayerPrefs.GetInt("MAXS").ToString();
		}
	}

	public virtual void Main()
	{
	}
}
