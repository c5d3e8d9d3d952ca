/*
 * Shows a single AdMob interstitial. Awake creates the Android plugin object and asks it to load
 * an ad for the unit id. Update then polls it every frame and displays the ad the first time it
 * reports one loaded.
 */
using UnityEngine;
using System;


[Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	public bool bol_ ;
	[NonSerialized]
	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	
	[NonSerialized]
	private static AdmobInterstitial s_Controller;
	
	[NonSerialized]
	private static AndroidJavaObject jo;
	[NonSerialized]
	private static int iTime;
	
	public AdmobInterstitial (){
		bol_ = true;
	}
	public void  Awake (){
		
		s_Controller = this;
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		
		jo.Call("playintads", InterUnit_Id);
	}
	public void  Update (){
		
		if (jo.Call<bool>("isInterstitialLoaded")) {
			if (bol_) {
				// Clearing the flag before the call stops later frames that still see a loaded ad
				// from showing it again.
				bol_ = !bol_;
				jo.Call("displayInterstitial");
			}
		}
	}

}
