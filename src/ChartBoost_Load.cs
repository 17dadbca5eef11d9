using UnityEngine;
using System.Collections;

public class ChartBoost_Load : MonoBehaviour {
	// Use this for initialization
	public virtual IEnumerator Start () {
		// Makes Sure The Application Doesnt Close When Switching Scenes
		DontDestroyOnLoad(transform.gameObject);

		yield return new WaitForSeconds(0.1f);
		// Loads an interstitial, waits three seconds for it to arrive, shows it, then preloads the
		// next one.
		ChartboostAd.Instance().LoadInterstitialAd(true);
		yield return new WaitForSeconds(3);
		ChartboostAd.Instance().ShowInterstitialAd();
		yield return new WaitForSeconds(1.0f);
		ChartboostAd.Instance().LoadInterstitialAd(true);
	}
}
