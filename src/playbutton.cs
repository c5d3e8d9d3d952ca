/*
 * Runs the menu scene. Awake writes the stored high score and coins into the "highscore" text and
 * finds the play and audio objects. Start loads a Leadbolt ad only on the first menu start of the
 * app's run. Update handles the first touch by raycast, and with no touch it restores the button
 * sizes.
 */
using UnityEngine;

[System.Serializable]
public class playbutton : MonoBehaviour
{
	
	RaycastHit hitInfo;
	GameObject play;
	GameObject audiobtn;
	bool quitgame;
	public AudioSource audioclip;
	/// <summary>
	/// Being static, it survives scene reloads, so the menu ad loads once per app run.
	/// </summary>
	[System.NonSerialized]
	public static bool  isMenuAds = true; 
	public void  Start (){
		if(isMenuAds){
			LeadboltAd.loadDisplayAd();
			isMenuAds = false;
		}
	}
	
	/// <summary>
	/// While touched, play shrinks to 2.7. On release it returns to 3, plays the sound and loads
	/// scene 1.
	/// </summary>
	public void  touchbuttons (){
		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
		
		if (Physics.Raycast(ray, out hitInfo))
		{
			
			
			var touch = Input.GetTouch(0);
			if(hitInfo.transform.name == "play"){
				play.transform.localScale = new Vector3(2.7f, play.transform.localScale.y, play.transform.localScale.z);
				
				play.transform.localScale = new Vector3(play.transform.localScale.x, 2.7f, play.transform.localScale.z);
				
				if(touch.phase == TouchPhase.Ended) {
					
					play.transform.localScale = new Vector3(3, play.transform.localScale.y, play.transform.localScale.z);
					
					play.transform.localScale = new Vector3(play.transform.localScale.x, 3, play.transform.localScale.z);
					audioclip.Play();
					Application.LoadLevel(1);}
				
			}
			
	
		
		// Audio toggles the shared flag on release, and Quit exits the app on release.
		if(hitInfo.transform.name == "audio" ){
					if(touch.phase == TouchPhase.Ended){
				if(Main_Game.audiovolume==false){Main_Game.audiovolume=true;}
				else 
				{Main_Game.audiovolume=false;}}
			}
			else if(hitInfo.transform.name == "Quit")
			{if(touch.phase == TouchPhase.Ended) quitgame = true;
			if (quitgame)
				Application.Quit();}
			
			
		
	}
	
	}
	/// <summary>
	/// Without a touch, play returns to 3 and audio to 1.5 in x and y, undoing any pressed state.
	/// </summary>
	public void  Update (){
		
		if (Input.touchCount > 0)
			touchbuttons();
			else
		{
			play.transform.localScale = new Vector3(3, play.transform.localScale.y, play.transform.localScale.z);
			
			play.transform.localScale = new Vector3(play.transform.localScale.x, 3, play.transform.localScale.z);
			
			audiobtn.transform.localScale = new Vector3(1.5f, audiobtn.transform.localScale.y, audiobtn.transform.localScale.z);
			
			audiobtn.transform.localScale = new Vector3(audiobtn.transform.localScale.x, 1.5f, audiobtn.transform.localScale.z);
		}
	}
	
	/// <summary>
	/// Awake runs before Update, so play and audiobtn are found before use. The scene must contain
	/// objects named highscore, play and audio.
	/// </summary>
	public void  Awake (){
		
		GameObject hs = GameObject.Find("highscore");
		TextMesh text;
		text = (TextMesh) hs.GetComponent(typeof(TextMesh));
		text.text = "HIGHSCORE: " + PlayerPrefs.GetInt("highscore", 0) + "\nCOINS: " + PlayerPrefs.GetInt("coins", 0);
		play = GameObject.Find("play");
		audiobtn = GameObject.Find("audio");
	}
}
