/*
 * Initialises Chartboost and shows an interstitial on start, and again whenever Escape is
 * released.
 */
using Chartboost;
using UnityEngine;

[System.Serializable]
public class ChartBoost : MonoBehaviour
{
	
	public void  Start (){
		CBBinding.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
    CBBinding.showInterstitial("Default");

	}
	public void  Update (){
	if(Input.GetKeyUp(KeyCode.Escape))
      CBBinding.showInterstitial("Default");
	}
}
