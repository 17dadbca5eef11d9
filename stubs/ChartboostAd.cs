// Stand-in for the Chartboost ad service (not rebuilt): it "loads" one interstitial and "shows" it
// only when one is loaded, printing a line for each. No network, no real ads.
using System;

public class ChartboostAd
{
	static ChartboostAd instance;
	bool loaded;

	public static ChartboostAd Instance () => instance ?? (instance = new ChartboostAd ());

	public void LoadInterstitialAd (bool cache)
	{
		loaded = true;
		Console.WriteLine ("Chartboost: interstitial loaded");
	}

	public void ShowInterstitialAd ()
	{
		Console.WriteLine (loaded ? "Chartboost: interstitial shown" : "Chartboost: no interstitial loaded");
		loaded = false;
	}
}
