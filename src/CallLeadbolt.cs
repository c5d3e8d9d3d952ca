/*
 * Starts a Leadbolt display ad load once, when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class CallLeadbolt : MonoBehaviour
{
	
	public void  Start (){
		LeadboltAd.loadDisplayAd();
	}
	public void  Update (){}
}
