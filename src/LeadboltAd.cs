/*
 * Loads Leadbolt display ads: loadDisplayAd sets the section, caches an ad and loads it, and a
 * module-failure event simply runs it again.
 */
using UnityEngine;
using System;

[Serializable]
public class LeadboltAd : MonoBehaviour
{
	public void  Start (){
		
	}
	public void  Update (){
	}
	

	
	public void  onModuleFailedEvent (){
		loadDisplayAd();
		
		
	}
	
	
	public static  void  loadDisplayAd (){
		
		AdController.initAdWithSectionId("YOUR_LEADBOLT_SECTION_ID", AdController.TYPE_DISPLAY);
		
		AdController.loadAdToCache();
		
		AdController.loadAd();

	}
}
