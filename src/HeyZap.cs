/*
 * Starts the Heyzap SDK with no options and shows one interstitial when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class HeyZap : MonoBehaviour
{

	// Use this for initialization
	public void  Start (){
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.show(string.Empty);

	}
	public void  Update (){}
}
