// Stand-in for the game's ad script, which is not in src/: Phys sends CallAD and CallInterstitial
// to its ADS object. An ad service is not rebuilt here: this counts what was asked and prints one
// line each time; no ad is shown.
using System;
using UnityEngine;

public class AdService : MonoBehaviour
{
	public int ads;
	public int interstitials;

	public void CallAD()
	{
		ads++;
		Console.WriteLine($"[ad stand-in] CallAD asked ({ads} so far); no ad is shown");
	}

	public void CallInterstitial()
	{
		interstitials++;
		Console.WriteLine($"[ad stand-in] CallInterstitial asked ({interstitials} so far); no ad is shown");
	}
}
