/*
 * Handles pausing, muting and leaving a scene. A GUI button and raycasts against named scene
 * objects set the shared Main_Game.paused flag, spawn or destroy the pause window and resume play.
 * Escape toggles the window, except on scene 2, where it returns to scene 1 after a second. Update
 * runs the Escape check, then a pending GUI pause, then the touch handling, and quits if Yes was
 * chosen on scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pause : MonoBehaviour
{
	public bool resume;
	public bool exit;
	bool backbtn;
	bool exitgame;
	/// <summary>
	/// Inspector switch that lets touches on the "pause" object open the pause window.
	/// </summary>
	public bool pasuebtn;
	
	
	public   GameObject pausewindow;
	GameObject pausewindow_inst;
	GameObject yes;
	GameObject no;
	GameObject pauseobj;
	GameObject resumebtn;
	GameObject audiobtn2;
	public AudioSource audioclip;
	/// <summary>
	/// Set by the OnGUI click and consumed in Update, which does the actual pausing.
	/// </summary>
	bool pausebtn;
	Texture Bpause;
	/// <summary>
	/// Reference resolution the GUI layout is drawn in before AutoResize scales it.
	/// </summary>
	public int Swidth = 800;
	public int Sheight = 1280;
	RaycastHit hitInfo;
	public void  Start ()
	{
		pausebtn = false;
		Bpause = (Texture) Resources.Load("pause");
	}

	public GUISkin skin;
	public void  OnGUI (){
			  AutoResize(Swidth, Sheight);
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
			
			// The button sits at the bottom edge, 30 reference units in from the right.
			if(GUI.Button(new Rect(Swidth - Bpause.width - 30, Sheight - Bpause.height, Bpause.width, Bpause.height), Bpause, skin.customStyles[0])) {
				if(!Main_Game.paused){
					pausebtn = true;}
			}
		
			GUI.EndGroup();
	  
	}
	
	
	public static void  AutoResize ( int screenWidth ,  int screenHeight  ){
		// A 1080x1920 screen against 800x1280 gives scale factors of 1.35 and 1.5.
		Vector2 resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
		
	}
	
	/// <summary>
	/// Uses only the first touch and one raycast, then compares the hit object's name against each
	/// button in turn.
	/// </summary>
	public void  touchlistner (){
		
		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
		
		if (Physics.Raycast(ray, out hitInfo))
		{
			
			var touch  =  Input.GetTouch(0);
			if(pasuebtn == true && hitInfo.transform.name == "pause"&& !Main_Game.paused){
				pauseobj = GameObject.Find("pause");
				
				
				// Shrinks the pause object's x and z to 0.12 while it is touched.
				pauseobj.transform.localScale = new Vector3(0.12f, pauseobj.transform.localScale.y, pauseobj.transform.localScale.z);
				
				pauseobj.transform.localScale = new Vector3(pauseobj.transform.localScale.x, pauseobj.transform.localScale.y, 0.12f);
				
				// Touch pausing sets only the flag and leaves Time.timeScale as it is.
				if(touch.phase == TouchPhase.Ended) {
					Main_Game.paused = true;
					
					audioclip.Play();
					pausewindow_inst = (GameObject) Instantiate(pausewindow, new Vector3(0,0,8.3f),Quaternion.identity);
					pausewindow_inst.transform.Rotate(-90,0,0);}
				
			}
			// Mute toggles on release, whether or not the game is paused.
			if(hitInfo.transform.name == "mute" && touch.phase == TouchPhase.Ended)
			{
				if(Main_Game.audiovolume==false)
				{Main_Game.audiovolume=true;}
				else 
				{Main_Game.audiovolume=false;}
			}
			if( hitInfo.transform.name == "resumebtn")
			{	
				resumebtn = GameObject.Find("resumebtn");
				
				if(touch.phase == TouchPhase.Ended) {
					audioclip.Play();
					Destroy(pausewindow_inst);
					Time.timeScale = 1;
					Main_Game.paused = false;}
			}
			
			if( hitInfo.transform.name == "yes" && Main_Game.paused)
			{	
				yes = GameObject.Find("yes");
				if(touch.phase == TouchPhase.Ended) {
					Main_Game.paused = false;
					Time.timeScale = 1;
					// Outside scene 0 this loads scene 1. On scene 0 it sets exitgame, and Update
					// then quits.
					if(Application.loadedLevel != 0)
						Application.LoadLevel(1);
					else
						exitgame = true;
					}
			}
			if( hitInfo.transform.name == "no" && Main_Game.paused)
			{	
				no = GameObject.Find("no");			
				
				if(touch.phase == TouchPhase.Ended) {
					audioclip.Play();
					Destroy(pausewindow_inst);
					Time.timeScale = 1;
					Main_Game.paused = false;}
			}
		}
	}
	/// <summary>
	/// Started anew every frame. Most runs finish at once, and only the scene-2 Escape branch
	/// waits.
	/// </summary>
	public IEnumerator GamePause (){
		
		// Outside scene 2, Escape opens the window or closes it, depending on the flag.
		if(Application.loadedLevel!=2)
		{if(Input.GetKeyDown("escape")&&Main_Game.paused==false)
			{
				pausewindow_inst = (GameObject) Instantiate(pausewindow, new Vector3(0,0,8.3f),Quaternion.identity);
				pausewindow_inst.transform.Rotate(-90,0,0);
				Main_Game.paused = true;
				
			}else if(Input.GetKeyDown("escape")&&Main_Game.paused==true)
			{
				
				Destroy(pausewindow_inst);
				Time.timeScale = 1;
				Main_Game.paused = false;
			}
		}else 
		{if(Input.GetKeyUp("escape"))
			{
				
				// WaitForSeconds uses scaled time, so time is started again first; after the wait the
				// pause is cleared, as Yes does.
				Time.timeScale = 1;
				yield return new WaitForSeconds(1f);
				Main_Game.paused = false;
				Application.LoadLevel(1);
				
			}
		}
	}
	
	
	public void  Update (){
		StartCoroutine(GamePause());
		// A GUI pause also shows a Chartboost interstitial and freezes time, unlike the touch and
		// Escape paths.
		if (pausebtn && !Main_Game.paused) {
			Main_Game.paused = true;
			print("pause here");
			Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
		Chartboost.CBBinding.showInterstitial("Default"); 
			
			
			Time.timeScale = 0;
			
			audioclip.Play();
			pausewindow_inst = (GameObject) Instantiate(pausewindow, new Vector3(0,0,8.3f),Quaternion.identity);
			pausewindow_inst.transform.Rotate(-90,0,0);
			pausebtn = false;}
		
		// Touch handling runs after the GUI pause, so it sees that frame's paused state.
		if (Input.touchCount > 0)
			touchlistner();
		if (exitgame)
			Application.Quit();
	}
}
