// Stand-in for the interstitial ad service, which can't be had here: it shows no ad, prints each
// request and counts it in shown.
using System;

public class DMAD
{
	public static DMAD Instance { get; } = new DMAD();
	public int shown;

	public void ShowInterstitial(string placement)
	{
		Console.WriteLine("ShowInterstitial " + placement);
		shown++;
	}
}
