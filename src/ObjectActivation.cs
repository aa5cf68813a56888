/*
 * Switches the scene between a neutral state and one of five level themes, and culls level objects
 * around the player. ActiveLevel1 picks a theme by number: it sets music and fog color, activates
 * that level's children and the background children, records the choice in levelToRevert and turns
 * on culling. FixedUpdate then keeps active only the children inside a window ahead of the
 * player's x. RevertLevel undoes this, returns the player to posPlayer and runs DeleteObstacles.
 * ActiveLevels separately shows which of five levels the saved GravityPoints total unlocks.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectActivation : MonoBehaviour
{
	public GameObject ObjLevel1;

	public GameObject ObjLevel2;

	public GameObject ObjLevel3;

	public GameObject ObjLevel4;

	public GameObject ObjLevel5;

	public GameObject ObjFondo;

	/// <summary>
	/// Child count of the current level group. ActiveLevel1 and each pass of FixedUpdate set it,
	/// and RevertLevel uses it as its loop bound.
	/// </summary>
	public int hijos;

	public AudioClip audioNormal;

	public GameObject AudioGlobo;

	public bool changecolor;

	public Color colorToChange;

	public Color lastcolor;

	public AudioClip audiolevel1;

	public AudioClip audiolevel2;

	public AudioClip audiolevel3;

	public AudioClip audiolevel4;

	public AudioClip audiolevel5;

	public Color colorNormal;

	/// <summary>
	/// Level 1 to 5 last activated; it selects the group that both FixedUpdate and RevertLevel work
	/// on. Any other value makes them skip level children and touch only the background.
	/// </summary>
	public int levelToRevert;

	public GameObject player;

	public GameObject posPlayer;

	public Color fogcolorLvl3;

	public Color fogcolorLvl4;

	public Color fogcolorLvl5;

	public GameObject detector;

	public int PlayerPositionX;

	public bool startOP;

	/// <summary>
	/// Far edge of the visible window, in units ahead of the player's x.
	/// </summary>
	public int DistanceHide;

	/// <summary>
	/// Near edge of the window: children less than this far ahead are hidden, so with the default
	/// 10, objects at or behind the player are turned off.
	/// </summary>
	public int DistanceHideBack;

	/// <summary>
	/// Points needed per level. ActiveLevels reads indices 0 to 4, so this array and both arrays
	/// below need at least five entries.
	/// </summary>
	public int[] PuntosRequeridos;

	public GameObject[] LevelsText;

	public GameObject[] LevelsUnavaliable;

	public ObjectActivation()
	{
		DistanceHide = 30;
		DistanceHideBack = 10;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// Culling runs only between ActiveLevel1 and RevertLevel.
		if (startOP)
		{
			// The cast truncates toward zero, so 12.9 becomes 12 and -3.7 becomes -3.
			PlayerPositionX = (int)player.transform.position.x;
			for (int i = 0; i < hijos; i++)
			{
				if (levelToRevert == 1)
				{
					hijos = ObjLevel1.transform.childCount;
					Transform child = ObjLevel1.transform.GetChild(i);
					// A child stays active only when its local x lies from P + DistanceHideBack to
					// P + DistanceHide. With P at 5 and defaults 10 and 30 the window is 15 to 35,
					// so a child at 20 is shown and children at 12 or 40 are hidden.
					if (child.gameObject.transform.localPosition.x > PlayerPositionX + DistanceHide || !(child.gameObject.transform.localPosition.x >= PlayerPositionX + DistanceHideBack))
					{
						child.gameObject.SetActive(false);
					}
					else
					{
						child.gameObject.SetActive(true);
					}
				}
				else if (levelToRevert == 2)
				{
					hijos = ObjLevel2.transform.childCount;
					Transform child2 = ObjLevel2.transform.GetChild(i);
					if (child2.gameObject.transform.localPosition.x > PlayerPositionX + DistanceHide || !(child2.gameObject.transform.localPosition.x >= PlayerPositionX + DistanceHideBack))
					{
						child2.gameObject.SetActive(false);
					}
					else
					{
						child2.gameObject.SetActive(true);
					}
				}
				else if (levelToRevert == 3)
				{
					hijos = ObjLevel3.transform.childCount;
					Transform child3 = ObjLevel3.transform.GetChild(i);
					if (child3.gameObject.transform.localPosition.x > PlayerPositionX + DistanceHide || !(child3.gameObject.transform.localPosition.x >= PlayerPositionX + DistanceHideBack))
					{
						child3.gameObject.SetActive(false);
					}
					else
					{
						child3.gameObject.SetActive(true);
					}
				}
				else if (levelToRevert == 4)
				{
					hijos = ObjLevel4.transform.childCount;
					Transform child4 = ObjLevel4.transform.GetChild(i);
					if (child4.gameObject.transform.localPosition.x > PlayerPositionX + DistanceHide || !(child4.gameObject.transform.localPosition.x >= PlayerPositionX + DistanceHideBack))
					{
						child4.gameObject.SetActive(false);
					}
					else
					{
						child4.gameObject.SetActive(true);
					}
				}
				else if (levelToRevert == 5)
				{
					hijos = ObjLevel5.transform.childCount;
					Transform child5 = ObjLevel5.transform.GetChild(i);
					if (child5.gameObject.transform.localPosition.x > PlayerPositionX + DistanceHide || !(child5.gameObject.transform.localPosition.x >= PlayerPositionX + DistanceHideBack))
					{
						child5.gameObject.SetActive(false);
					}
					else
					{
						child5.gameObject.SetActive(true);
					}
				}
			}
			// Background children use world x and a window stretched 65 units further: with P at 5
			// and the defaults, x from 15 to 100 stays active.
			for (int j = 0; j < ObjFondo.transform.childCount; j++)
			{
				Transform child6 = ObjFondo.transform.GetChild(j);
				if (child6.gameObject.transform.position.x > PlayerPositionX + DistanceHide + 65 || !(child6.gameObject.transform.position.x >= PlayerPositionX + DistanceHideBack))
				{
					child6.gameObject.SetActive(false);
				}
				else
				{
					child6.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// num 0 only sets colorToChange; 1 to 5 also swap the music, fog and active group. Every value
	/// turns on changecolor, culling and all background children.
	/// </summary>
	public virtual void ActiveLevel1(int num)
	{
		changecolor = true;
		startOP = true;
		if (num == 0)
		{
			colorToChange = new Color(0, 33f / 255, 1);
		}
		else if (num == 1)
		{
			AudioGlobo.GetComponent<AudioSource>().Stop();
			AudioGlobo.GetComponent<AudioSource>().clip = audiolevel1;
			AudioGlobo.GetComponent<AudioSource>().Play();
			// Fog alpha is kept; only r, g and b are replaced.
			Color fogColor = RenderSettings.fogColor;
			fogColor.r = 0;
			fogColor.g = 1;
			fogColor.b = 0.7f;
			RenderSettings.fogColor = fogColor;
			// Every child is switched on first; the next FixedUpdate pass then hides those outside
			// the window.
			hijos = ObjLevel1.transform.childCount;
			for (int i = 0; i < hijos; i++)
			{
				Transform child = ObjLevel1.transform.GetChild(i);
				child.gameObject.SetActive(true);
			}
			levelToRevert = 1;
		}
		else if (num == 2)
		{
			AudioGlobo.GetComponent<AudioSource>().Stop();
			AudioGlobo.GetComponent<AudioSource>().clip = audiolevel2;
			AudioGlobo.GetComponent<AudioSource>().Play();
			Color fogColor = RenderSettings.fogColor;
			fogColor.r = 0.4f;
			fogColor.g = 0;
			fogColor.b = 0;
			RenderSettings.fogColor = fogColor;
			hijos = ObjLevel2.transform.childCount;
			for (int j = 0; j < hijos; j++)
			{
				Transform child2 = ObjLevel2.transform.GetChild(j);
				child2.gameObject.SetActive(true);
			}
			levelToRevert = 2;
		}
		else if (num == 3)
		{
			AudioGlobo.GetComponent<AudioSource>().Stop();
			AudioGlobo.GetComponent<AudioSource>().clip = audiolevel3;
			AudioGlobo.GetComponent<AudioSource>().Play();
			Color fogColor = RenderSettings.fogColor;
			fogColor.r = fogcolorLvl3.r;
			fogColor.g = fogcolorLvl3.g;
			fogColor.b = fogcolorLvl3.b;
			RenderSettings.fogColor = fogColor;
			hijos = ObjLevel3.transform.childCount;
			for (int k = 0; k < hijos; k++)
			{
				Transform child3 = ObjLevel3.transform.GetChild(k);
				child3.gameObject.SetActive(true);
			}
			levelToRevert = 3;
		}
		else if (num == 4)
		{
			AudioGlobo.GetComponent<AudioSource>().Stop();
			AudioGlobo.GetComponent<AudioSource>().clip = audiolevel4;
			AudioGlobo.GetComponent<AudioSource>().Play();
			Color fogColor = RenderSettings.fogColor;
			fogColor.r = fogcolorLvl4.r;
			fogColor.g = fogcolorLvl4.g;
			fogColor.b = fogcolorLvl4.b;
			RenderSettings.fogColor = fogColor;
			hijos = ObjLevel4.transform.childCount;
			for (int l = 0; l < hijos; l++)
			{
				Transform child4 = ObjLevel4.transform.GetChild(l);
				child4.gameObject.SetActive(true);
			}
			levelToRevert = 4;
		}
		else if (num == 5)
		{
			AudioGlobo.GetComponent<AudioSource>().Stop();
			AudioGlobo.GetComponent<AudioSource>().clip = audiolevel5;
			AudioGlobo.GetComponent<AudioSource>().Play();
			Color fogColor = RenderSettings.fogColor;
			fogColor.r = fogcolorLvl5.r;
			fogColor.g = fogcolorLvl5.g;
			fogColor.b = fogcolorLvl5.b;
			RenderSettings.fogColor = fogColor;
			hijos = ObjLevel5.transform.childCount;
			for (int m = 0; m < hijos; m++)
			{
				Transform child5 = ObjLevel5.transform.GetChild(m);
				child5.gameObject.SetActive(true);
			}
			levelToRevert = 5;
		}
		for (int n = 0; n < ObjFondo.transform.childCount; n++)
		{
			Transform child6 = ObjFondo.transform.GetChild(n);
			child6.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Undoes ActiveLevel1. It stops culling, hides the current group's first hijos children and
	/// all background children, restores the normal music and fog, moves the player to posPlayer
	/// and schedules DeleteObstacles.
	/// </summary>
	public virtual void RevertLevel()
	{
		startOP = false;
		if (levelToRevert == 1)
		{
			int num = 0;
			// Bounded by hijos rather than the live child count, so it relies on the value set
			// during activation or culling.
			while (num < hijos)
			{
				Transform child = ObjLevel1.transform.GetChild(num);
				child.gameObject.SetActive(false);
				num++;
			}
		}
		else if (levelToRevert == 2)
		{
			int num2 = 0;
			while (num2 < hijos)
			{
				Transform child2 = ObjLevel2.transform.GetChild(num2);
				child2.gameObject.SetActive(false);
				num2++;
			}
		}
		else if (levelToRevert == 3)
		{
			int num3 = 0;
			while (num3 < hijos)
			{
				Transform child3 = ObjLevel3.transform.GetChild(num3);
				child3.gameObject.SetActive(false);
				num3++;
			}
		}
		else if (levelToRevert == 4)
		{
			int num4 = 0;
			while (num4 < hijos)
			{
				Transform child4 = ObjLevel4.transform.GetChild(num4);
				child4.gameObject.SetActive(false);
				num4++;
			}
		}
		else if (levelToRevert == 5)
		{
			int num5 = 0;
			while (num5 < hijos)
			{
				Transform child5 = ObjLevel5.transform.GetChild(num5);
				child5.gameObject.SetActive(false);
				num5++;
			}
		}
		for (int i = 0; i < ObjFondo.transform.childCount; i++)
		{
			Transform child6 = ObjFondo.transform.GetChild(i);
			child6.gameObject.SetActive(false);
		}
		AudioGlobo.GetComponent<AudioSource>().Stop();
		AudioGlobo.GetComponent<AudioSource>().clip = audioNormal;
		AudioGlobo.GetComponent<AudioSource>().Play();
		Color fogColor = RenderSettings.fogColor;
		fogColor.r = colorNormal.r;
		fogColor.g = colorNormal.g;
		fogColor.b = colorNormal.b;
		RenderSettings.fogColor = fogColor;
		player.transform.position = posPlayer.transform.position;
		StartCoroutine_Auto(DeleteObstacles());
	}

	/// <summary>
	/// Runs over two seconds: after one second it activates detector and sends DeleteObstacles to
	/// it and its children, then deactivates it one second later.
	/// </summary>
	public virtual System.Collections.IEnumerator DeleteObstacles()
	{
		yield return new WaitForSeconds(1f);
		detector.SetActive(true);
		detector.BroadcastMessage("DeleteObstacles");
		yield return new WaitForSeconds(1f);
		detector.SetActive(false);
	}

	/// <summary>
	/// For each index 0 to 4, shows LevelsText and hides LevelsUnavaliable when the saved total is
	/// at least PuntosRequeridos at that index. With a total of 150 and requirements 0, 100, 200,
	/// 300, 400, the first two show as available. Without the key nothing changes.
	/// </summary>
	public virtual void ActiveLevels()
	{
		int num = 0;
		if (PlayerPrefs.HasKey("GravityPoints"))
		{
			num = PlayerPrefs.GetInt("GravityPoints");
			if (num >= PuntosRequeridos[0])
			{
				LevelsText[0].SetActive(true);
				LevelsUnavaliable[0].SetActive(false);
			}
			else
			{
				LevelsText[0].SetActive(false);
				LevelsUnavaliable[0].SetActive(true);
			}
			if (num >= PuntosRequeridos[1])
			{
				LevelsText[1].SetActive(true);
				LevelsUnavaliable[1].SetActive(false);
			}
			else
			{
				LevelsText[1].SetActive(false);
				LevelsUnavaliable[1].SetActive(true);
			}
			if (num >= PuntosRequeridos[2])
			{
				LevelsText[2].SetActive(true);
				LevelsUnavaliable[2].SetActive(false);
			}
			else
			{
				LevelsText[2].SetActive(false);
				LevelsUnavaliable[2].SetActive(true);
			}
			if (num >= PuntosRequeridos[3])
			{
				LevelsText[3].SetActive(true);
				LevelsUnavaliable[3].SetActive(false);
			}
			else
			{
				LevelsText[3].SetActive(false);
				LevelsUnavaliable[3].SetActive(true);
			}
			if (num >= PuntosRequeridos[4])
			{
				LevelsText[4].SetActive(true);
				LevelsUnavaliable[4].SetActive(false);
			}
			else
			{
				LevelsText[4].SetActive(false);
				LevelsUnavaliable[4].SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
