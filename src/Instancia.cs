/*
 * On the player's touch, spawns one prefab at PosInstancia's position and rotation, then destroys
 * itself. Which prefab it spawns depends on the shared "Puede" preference and this spawner's puede
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Instancia : MonoBehaviour
{
	public GameObject PosInstancia;
	public GameObject[] PrefabInst;
	public int general = default;
	public GameObject Ultimate;
	public bool puede = true;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			general = PlayerPrefs.GetInt("Puede");
			// With puede true, the random pick always runs. Ultimate needs "Puede" at 1 and puede
			// false; any other stored value then spawns nothing.
			if (general == 0 || puede)
			{
				Instantiate(PrefabInst[UnityEngine.Random.Range(0, PrefabInst.Length)], PosInstancia.transform.position, PosInstancia.transform.rotation);
				Destroy(gameObject);
			}
			else if (general == 1 && puede == false)
			{
				Instantiate(Ultimate, PosInstancia.transform.position, PosInstancia.transform.rotation);
				Destroy(gameObject);
			}
		}
	}
}
