/*
 * Makes the same spawn choice as Instancia, but after the player's touch the spawner is
 * deactivated instead of destroyed, so it stays in the scene and can be re-enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class InstanciaInicio : MonoBehaviour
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
			if (general == 0 || puede)
			{
				// Integer Random.Range excludes its maximum, so with three prefabs the index is 0,
				// 1 or 2.
				Instantiate(PrefabInst[UnityEngine.Random.Range(0, PrefabInst.Length)], PosInstancia.transform.position, PosInstancia.transform.rotation);
				gameObject.SetActive(false);
			}
			else if (general == 1 && puede == false)
			{
				Instantiate(Ultimate, PosInstancia.transform.position, PosInstancia.transform.rotation);
				gameObject.SetActive(false);
			}
		}
	}
}
