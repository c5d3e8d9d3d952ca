/*
 * Mirrors the audiovolume flag onto AudioListener.pause at Awake and every frame, so all audio
 * pauses while sound is off.
 */
using UnityEngine;

[System.Serializable]
public class cameraoptions : MonoBehaviour
{
	
	
	public void  Awake (){
		if(Main_Game.audiovolume==false){	AudioListener.pause = true;}
		else 
		{		AudioListener.pause = false;}
	}
	public void  Update (){
		if(Main_Game.audiovolume==false)
		{	AudioListener.pause = true;}
		else 
		{		AudioListener.pause = false;}
	}
}
