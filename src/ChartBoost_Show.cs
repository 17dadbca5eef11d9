/*
 * Shortly after start, shows an interstitial ad, then one second later asks for another to load.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Show : MonoBehaviour {
	// Use this for initialization
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		ChartboostAd.Instance().ShowInterstitialAd();
		yield return new WaitForSeconds(1);
		ChartboostAd.Instance().LoadInterstitialAd(true);
	}
}
