using System;
using UnityEngine;

[Serializable]
public class RateUs : MonoBehaviour
{
	/// <summary>
	/// Opens the store page for rating in the system browser or store app.
	/// </summary>
	public virtual void Url()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.DalmeRen.GravityBlowDeluxe");
	}

	public virtual void Main()
	{
	}
}
