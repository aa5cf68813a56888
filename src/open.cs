/*
 * Url opens a fixed web page through Application.OpenURL.
 */
using UnityEngine;
using System;

[Serializable]
public class open : MonoBehaviour
{
	public virtual void Url()
	{
		Application.OpenURL("https://www.facebook.com/ExampleStudio");
	}

	public virtual void Main()
	{
	}
}
