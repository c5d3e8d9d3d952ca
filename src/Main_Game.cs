/*
 * Drives the play scene. Awake gathers the tile and ball prefabs into arrays and spawns the
 * selected ball. Each unpaused FixedUpdate spawns tiles into a seven-slot ring, moves every live
 * tile upward and raises the level over time. Static flags such as paused, slow, fast, done and
 * totalballs are shared with other scripts such as the pause script, and they drive level changes,
 * spark cleanup and game over. All timers count fixed steps, not seconds.
 */
using UnityEngine;

[System.Serializable]
public class Main_Game : MonoBehaviour
{
	
	/// <summary>
	/// Random index into tiles chosen on each spawn.
	/// </summary>
	public int prefab_no;
	/// <summary>
	/// Next ring slot to fill; wraps back to 0 after the last slot.
	/// </summary>
	public int prefab_count;
	/// <summary>
	/// Grows with each spawn until it reaches size_tiles_instantiate, so Move_tiles only touches
	/// slots that hold a tile.
	/// </summary>
	public int tiles_count;//keeps count of tiles
	
	[System.NonSerialized]
	public static int totalballs = 1;
	[System.NonSerialized]
	public static bool audiovolume = true;
	
	/// <summary>
	/// Spawn position for tiles; the constructor sets y to -13 and z to 10.
	/// </summary>
	public float x;
	public float y;
	public float z;
	[System.NonSerialized]
	public static int refreshgarbage;
	[System.NonSerialized]
	public static bool paused;
	[System.NonSerialized]
	public static bool slow;
	[System.NonSerialized]
	public static bool fast;
	[System.NonSerialized]
	public static bool bonusballs;
	[System.NonSerialized]
	public static bool kill;
	[System.NonSerialized]
	public static bool done;
	
	/// <summary>
	/// Fixed steps since done was last set; gates spark cleanup in Refreshinterval.
	/// </summary>
	int smoketime;
	/// <summary>
	/// Set by each timed level-up so the next suitable tile gets a bonus.
	/// </summary>
	bool bonusenable;
	/// <summary>
	/// A tile spawns when delay reaches nexttiletime*6 steps, so the starting 12 gives one tile
	/// every 72 steps.
	/// </summary>
	float nexttiletime;
	/// <summary>
	/// Upward distance each live tile moves per fixed step.
	/// </summary>
	float movetiles;
	/// <summary>
	/// Counted by localtimer in fixed steps, so at the default 0.02 s step 1000 is about 20
	/// seconds.
	/// </summary>
	int nextlevel;//time after which levels are increased
	int localtimer;
	/// <summary>
	/// Once set, timed level-ups stop for the rest of the scene.
	/// </summary>
	bool timerstop = false;
	
	int size_tiles_instantiate;
	int size_tiles;
	[System.NonSerialized]
	public static int balltype;
	
	public float delay;
	public float delay_bonus ;

	GameObject[] tiles;
	GameObject[] tiles_instantiate;
	GameObject[] ball_type;

	public GameObject tiles0;
	public GameObject tiles1;
	public GameObject tiles2;
	public GameObject tiles3;
	public GameObject tiles4;
	public GameObject tiles5;
	public GameObject tiles6;
	public GameObject tiles7;
	public GameObject tiles8;
	public GameObject tiles9;
	public GameObject tiles10;
	public GameObject tiles11;
	public GameObject tiles12;
	public GameObject tiles13;
	public GameObject tiles14;
	public GameObject tiles15;
	public GameObject tiles16;
	public GameObject tiles17;
	public GameObject tiles18;
	public GameObject tiles19;
	
	public GameObject ball_1;
	public GameObject ball_2;
	public GameObject ball_3;
	public GameObject ball_4;
	public GameObject ball_5;
	public GameObject ball_6;
	
	GameObject bonus_instantiate;
	
	/// <summary>
	/// Random.Range(0,4) picks from the first four entries, so at least four are needed.
	/// </summary>
	public GameObject[] bonus;
	
	[System.NonSerialized]
	public static bool easymode;
	[System.NonSerialized]
	public static bool mediummode;
	[System.NonSerialized]
	public static bool hardmode;

	public Main_Game (){
		y = -13;
		z = 10;
		nexttiletime = 12f;
		movetiles = 0.06f;
		nextlevel = 1000;
		size_tiles_instantiate = 7;
		size_tiles = 20;
		delay = 5;
		delay_bonus = 5;
	}
	public void  ball_instantiate (){
		// The PlayerPrefs index defaults to 0 and must be 0 to 5 to fit ball_type.
		GameObject ballInstantiate = (GameObject) Instantiate(ball_type[PlayerPrefs.GetInt("ballselected")],new Vector3(0,0,10),Quaternion.identity);
		ballInstantiate.name = "ball";
		
	}
	public void  Move_tiles (){
		for (int i=0; i<tiles_count; i++) {
			tiles_instantiate[i].transform.position += new Vector3(0, movetiles, 0);
		}
	}
	
	/// <summary>
	/// Applied from FixedUpdate while fast is set, then fast is cleared so it counts once. In hard
	/// mode movetiles goes from 0.06 to 0.072 and nexttiletime from 12 to 10.
	/// </summary>
	public void  levelup (){
		print ("lecelup");
		scoreboard.levels++;
		if(easymode)
		{
			movetiles*= 1.13f;
			nexttiletime /= 1.13f;
		}
		if(mediummode)
		{
			movetiles*= 1.16f;
			nexttiletime /= 1.16f;
		}
		if(hardmode)
		{
			movetiles*= 1.2f;
			nexttiletime /= 1.2f;
		}
		fast = false;
	}
	
	/// <summary>
	/// Never goes below level 1. Its divisors differ from levelup's factors, so one easy-mode step
	/// up then down leaves movetiles at 0.06×1.13/1.2 ≈ 0.0565.
	/// </summary>
	public void  leveldown (){
		if (scoreboard.levels > 1) {
			scoreboard.levels--;
			if(easymode)
			{
				movetiles /= 1.2f;
				nexttiletime *= 1.2f;
				
			}
			if(mediummode)
			{
				movetiles /= 1.17f;
				nexttiletime *= 1.17f;
				
			}
			if(hardmode)
			{
				movetiles /= 1.22f;
				nexttiletime *= 1.22f;
			}
		}
		slow = false;
	}
	

	
	public void  Awake (){
		// The pause script sets the time scale to 0, so it is restored here before play begins.
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		ball_type = new GameObject[6];
		// Ring buffer of live tiles; the oldest is destroyed when its slot is reused.
		tiles_instantiate = new GameObject[size_tiles_instantiate];
		tiles = new GameObject[size_tiles];
		tiles[0] = tiles0;
		tiles[1] = tiles1;
		tiles[2] = tiles2;
		tiles[3] = tiles3;
		tiles[4] = tiles4;
		tiles[5] = tiles5;
		tiles[6] = tiles6;
		tiles[7] = tiles7;
		tiles[8] = tiles8;
		tiles[9] = tiles9;
		tiles[10] = tiles10;
		tiles[11] = tiles11;
		tiles[12] = tiles12;
		tiles[13] = tiles13;
		tiles[14] = tiles14;
		tiles[15] = tiles15;
		tiles[16] = tiles16;
		tiles[17] = tiles17;
		tiles[18] = tiles18;
		tiles[19] = tiles19;
		// Static values outlive scene loads, so they are reset for each new game.
		paused = false;
		totalballs = 1;
		
		
		ball_type[0] = ball_1;
		ball_type[1] = ball_2;
		ball_type[2] = ball_3;
		ball_type[3] = ball_4;
		ball_type[4] = ball_5;
		ball_type[5] = ball_6;
		
		balltype = PlayerPrefs.GetInt("ballselected");
		ball_instantiate();
		
	}
	
	public void  GameOver (){
		
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.show(string.Empty);
		
		if (scoreboard.score > PlayerPrefs.GetInt("highscore"))
			PlayerPrefs.SetInt("highscore", scoreboard.score);
		PlayerPrefs.SetInt("coins", scoreboard.coins + PlayerPrefs.GetInt("coins"));
		Application.LoadLevel(1);
	}
	
	public void  FixedUpdate (){
		if (!paused) {
			// Since delay starts at 5, the first tile appears after 67 steps with the default
			// interval.
			if ( delay >= nexttiletime * 6) {
				
				if (prefab_count >= size_tiles_instantiate)
					prefab_count = 0;
				// Once the ring is full, the slot about to be reused still holds the oldest tile,
				// which is removed.
				if (tiles_count == size_tiles_instantiate)
					Destroy(tiles_instantiate[prefab_count]);
				// The integer overload excludes the maximum, so the index is 0 to 19.
				prefab_no = Random.Range(0,size_tiles);
				tiles_instantiate[prefab_count] = (GameObject) Instantiate(tiles[prefab_no],new Vector3(x,y,z),Quaternion.identity);
				tiles_instantiate[prefab_count].transform.Rotate(0,0,180);
				// Bonuses appear only on prefabs 3 to 9, and only once per timed level-up.
				if (bonusenable && prefab_no >= 3 && prefab_no < 10) {
					int index = Random.Range(0,4);
					bonus_instantiate = (GameObject) Instantiate(bonus[index],new Vector3(x,y + 1,z),Quaternion.identity);
					bonus_instantiate.transform.Rotate(0,0,180);
					bonusenable = false;
					
					// Prefabs 6 and 7 put the bonus at x = -5, and 8 and 9 at x = 5. The others
					// keep the spawn x.
					if (prefab_no==6)
						bonus_instantiate.transform.position = new Vector3(-5, bonus_instantiate.transform.position.y, bonus_instantiate.transform.position.z);
					else if (prefab_no==7)
						bonus_instantiate.transform.position = new Vector3(-5, bonus_instantiate.transform.position.y, bonus_instantiate.transform.position.z);
					else if (prefab_no==8)
						bonus_instantiate.transform.position = new Vector3(5, bonus_instantiate.transform.position.y, bonus_instantiate.transform.position.z);
					else if (prefab_no==9)
						bonus_instantiate.transform.position = new Vector3(5, bonus_instantiate.transform.position.y, bonus_instantiate.transform.position.z);
					
					// Destroy takes effect after the current frame, so the parenting below still
					// runs on this object.
					if (prefab_no <= 5 && index == 0)
						Destroy(bonus_instantiate);
					if (prefab_no > 6 && index == 2)
						Destroy(bonus_instantiate);
					// As a child, the bonus moves with its tile in Move_tiles and goes when the
					// tile is destroyed.
					bonus_instantiate.transform.parent = tiles_instantiate[prefab_count].transform;
				}
				prefab_no++;
				prefab_count++;
				if (tiles_count < size_tiles_instantiate)
					tiles_count++;
				
				delay = 0;
			}
			// Raises the level every nextlevel steps. Its factors match levelup's, and it also
			// re-enables bonuses.
			if (localtimer >= nextlevel && !timerstop) {
				scoreboard.levels++;
				if(easymode)
				{
					movetiles*= 1.13f;
					nexttiletime /= 1.13f;
				}
				if(mediummode)
				{
					movetiles*= 1.16f;
					nexttiletime /= 1.16f;
				}
				if(hardmode)
				{
					movetiles*= 1.2f;
					nexttiletime /= 1.2f;
				}
					
				// The negated test also catches NaN. The step backs the speed off once and halts
				// further timed level-ups.
				if(!(nexttiletime > 0))
				{
					timerstop = true;
					movetiles /= 1.3f;
					nexttiletime *= 1.3f;
				}
				
				bonusenable = true;
				localtimer = 0;
			}
			if (slow)
				leveldown();
			if (fast)
				levelup();
			Move_tiles();
			Managevariables();
			Refreshinterval();
		
		}
		// Checked even while paused, and runs every step until the scene changes.
		if (totalballs <= 0)
			GameOver();
	
	
	}
	
	/// <summary>
	/// When done is set, the smoke counter restarts. The counters advance only on unpaused steps.
	/// </summary>
	public void  Managevariables (){
		if(done){
			smoketime = 0;
			done = false;
		}
		
		smoketime++;
		delay += 1;
		localtimer+=1;
	}
	
	public void  Refreshinterval (){
		
		// After at least 10 refresh requests and 100 steps, this removes one spark clone, the
		// first one Find returns.
		if( refreshgarbage>=10 && !done && smoketime >=100)
		{
			Destroy(GameObject.Find("spark(Clone)"));
			
			refreshgarbage = 0;
			done = false;
		}
		
	}
}
