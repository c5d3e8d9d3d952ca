/*
 * Makes this object visible only while the shared audiovolume flag is off, rechecked every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class audioenable : MonoBehaviour
{
	
		
	public Material[] materials;

	public void  Update (){
		if(Main_Game.audiovolume == false)
		gameObject.renderer.enabled = true;
		else
		 gameObject.renderer.enabled = false;
	}
}
