/*
 * Destroys every object tagged Finish in the scene, then deactivates its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteScript : MonoBehaviour
{
	public GameObject[] objetos;

	public virtual void DeleteObstacles()
	{
		// The array is refilled on each call, so objects tagged Finish since an earlier call are
		// found too.
		objetos = GameObject.FindGameObjectsWithTag("Finish");
		for (int i = 0; i < objetos.Length; i++)
		{
			if (objetos[i].tag == "Instanciador")
			{
				continue;
			}
			UnityEngine.Object.Destroy(objetos[i]);
		}
		gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
