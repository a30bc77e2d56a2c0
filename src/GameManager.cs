/*
 * Runs a per-scene level timer and win/lose check, draws the immediate-mode HUD and the pause,
 * level-clear and game-over panels, and loads scenes from their buttons. Start resets the shared
 * static count enemylengthh and the pause flag, and picks a starting time by build index. Update,
 * gated by isPause, counts the timer down and compares enemylengthh against each scene's target.
 * Reaching a target schedules LevelClearBool two seconds later, while time running out (or, in
 * scenes 5 and 10, the count reaching 3) calls LevelFailedBool at once. Both swap the player
 * object for DeathCam and set next or failed, which OnGUI reads to choose which panel to draw.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	
	public GUISkin guiSkin;
	/// <summary>
	/// Shared static count read by the win and lose checks; Start sets it to 0 each time the scene
	/// loads, and nothing in this class raises it.
	/// </summary>
	public static int enemylengthh;
	/// <summary>
	/// Set by LevelClearBool; it stops the countdown and switches OnGUI to the Level Clear panel.
	/// </summary>
	bool next;
	public GameObject player;
	public GameObject DeathCam;
	public Texture missioncomplete;
	public Texture blur;
	/// <summary>
	/// Seconds left; Start sets it per build index, so scenes without a case keep the Inspector
	/// value.
	/// </summary>
	public float myTimer;
	int minutes;
	int seconds;
	int fraction;
	public string textTime;
	bool isInMyTimer;
	bool failed;
	/// <summary>
	/// One-shot guards so the repeated calls that come from Update write the matching PlayerPrefs
	/// key only once.
	/// </summary>
	bool LevelClearAd = true;
	bool MissionFailedAd = true;
	/// <summary>
	/// Keeps the scene's intro banner on screen until labelFalse runs.
	/// </summary>
	bool label = true;
	public static float PlayerHealth;
	public static bool isPause;
	bool pauseAd;
	
	
	void Start () {
		// Reset here because the pause panel's Replay button reloads the scene while timeScale is
		// still 0; without it the reloaded level would stay frozen.
		Time.timeScale = 1;
		
		PlayerPrefs.SetInt("Clear", 0);
		print(enemylengthh);
		
		isPause = false;
		enemylengthh = 0;
		minutes = 0;
		seconds = 0;
		fraction = 0;
		player.SetActive(true);
		DeathCam.SetActive(false);
		
		// Starting seconds by build index, e.g. 75 for scene 3; any other index leaves myTimer
		// unchanged.
		if(Application.loadedLevel == 3)
			myTimer = 75;
		
		if(Application.loadedLevel == 11)
			myTimer = 110;
		
		if(Application.loadedLevel == 5)
			myTimer = 65;
		
		if(Application.loadedLevel == 10)
			myTimer = 115;
		
		if(Application.loadedLevel == 7)
			myTimer = 95;
		
		if(Application.loadedLevel == 12)
			myTimer = 125;
		
		
		if(Application.loadedLevel == 9)
			myTimer = 105;
	}
	
	
	
	void Update () 
	{
		print(enemylengthh);
		
		if(!isPause){
			if(Application.loadedLevel == 3 || Application.loadedLevel == 11){
				if(!next){
					myTimer -= Time.deltaTime;
					isInMyTimer = true;
					// The cast binds before the division: 75.37 gives minutes 1, seconds 15 and
					// fraction (int)7537 % 100 = 37, shown as 01:15:37.
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
				}
				
				// True on every frame while the count stays at 6, so LevelClearBool is scheduled
				// again each frame until the first call sets next.
				if(Application.loadedLevel == 3 && enemylengthh == 6){
					Invoke("LevelClearBool",2);
					PlayerPrefs.SetInt("LevelSel2",2);
				}
				
				if(Application.loadedLevel == 11 && enemylengthh == 14){
					Invoke("LevelClearBool",2);	
					PlayerPrefs.SetInt("LevelSel7",7);
				}
				
				// Clamping keeps the clock at 00:00:00 instead of showing negative time.
				if(myTimer <= 0){
					myTimer = 0;
					LevelFailedBool();
				}	
			}
			else if(Application.loadedLevel == 5 || Application.loadedLevel == 10){
				// Here the count works against the player: reaching 3 fails at once, while lasting
				// until time runs out with fewer than 3 clears the level.
				if(enemylengthh == 3){
					LevelFailedBool();
				}

				if(!next){
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					myTimer -= Time.deltaTime;				
				}
				
				if(myTimer <= 0 && enemylengthh < 3){
					
					Invoke("LevelClearBool",2);										
					PlayerPrefs.SetInt("LevelSel3",3);
					myTimer = 0;
					// Scene 10 writes LevelSel6 on top of LevelSel3.
					if(Application.loadedLevel == 10){
						PlayerPrefs.SetInt("LevelSel6",6);
					}
				}
			}
			else if(Application.loadedLevel == 7 || Application.loadedLevel == 12){
				if(Application.loadedLevel == 7 && enemylengthh == 12){					
					Invoke("LevelClearBool",2);
					PlayerPrefs.SetInt("LevelSel4",4);
				}

				
				// Scene 12 schedules the clear without writing any LevelSel key.
				if(Application.loadedLevel == 12 && enemylengthh == 20){
					
					Invoke("LevelClearBool",2);					
				}

				if(!next)
				{
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					myTimer -= Time.deltaTime;				
				}
				
				if(myTimer <= 0)
				{
					myTimer = 0;
					LevelFailedBool();
				}
			}
			else if(Application.loadedLevel == 9)
			{
				if(enemylengthh == 15){					
					Invoke("LevelClearBool",2);
					PlayerPrefs.SetInt("LevelSel5",5);
				}
				if(!next){
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					myTimer -= Time.deltaTime;				
				}
				
				if(myTimer <= 0){
					myTimer = 0;
					LevelFailedBool();
				}
			}
		}
	}
	
	
	
	
	
	void OnGUI () 
	{
		// Font sizes follow screen width, e.g. a 1280 px screen gives 80, 53 and 71.
		guiSkin.customStyles[(int)GUIStates.allienstatus2].fontSize = (Screen.width / 16);
		guiSkin.customStyles[(int)GUIStates.portrait].fontSize = (Screen.width / 24);
		guiSkin.customStyles[(int)GUIStates.multi].fontSize = (Screen.width / 18);
		
		
		if(Application.loadedLevel == 10 && label){
			GUI.Label(new Rect(Screen.width * 0.1f,Screen.height * 0.25f,Screen.width * 3,Screen.height * 3),"Save Rabbits From Golden Eagles",guiSkin.customStyles[(int)GUIStates.portrait]);
			// Invoke is issued again on each GUI event while label is true; the first call to fire
			// after 4 scaled seconds hides the banner.
			Invoke("labelFalse",4);
		}
		
		if(Application.loadedLevel == 11 && label){
			GUI.Label(new Rect(Screen.width * 0.25f,Screen.height * (0.35f),Screen.width * 3,Screen.height * 3),"Shoot 14 Ducks",guiSkin.customStyles[(int)GUIStates.multi]);
			Invoke("labelFalse",4);
		}
		
		if(Application.loadedLevel == 12 && label){
			GUI.Label(new Rect(Screen.width * 0.25f,Screen.height * (0.4f),Screen.width * 3,Screen.height * 3),"Shoot 20 Crows",guiSkin.customStyles[(int)GUIStates.multi]);
			Invoke("labelFalse",4);
		}
		
		if(!next){
			if(!failed && !isPause){
				if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12){
					// Only true once Update has run a timer branch, so the clock box is skipped
					// before the first update.
					if(isInMyTimer){
						GUI.Box(new Rect(Screen.width * 0.63f,Screen.height * 0.03f,Screen.width * 0.36f,Screen.height * 0.18f),string.Empty,guiSkin.customStyles[(int)GUIStates.MyTimer]);
						textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
						GUI.Label(new Rect(Screen.width * 0.67f,Screen.height * 0.133f,Screen.width * 3,Screen.height * 3),textTime,guiSkin.customStyles[(int)GUIStates.portrait]);
					}
				}
				
				
				if(Application.loadedLevel == 3 || Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 11 || Application.loadedLevel == 12){
					GUI.Label(new Rect(Screen.width * 0.91f,Screen.height * 0.08f,Screen.width * 3,Screen.height * 3),string.Empty+enemylengthh,guiSkin.customStyles[(int)GUIStates.multi]);
				}
				
				// Draws one marker per remaining allowance: three at count 0, two at 1, one at 2,
				// and none at 3, when the level fails.
				if(Application.loadedLevel == 5 || Application.loadedLevel == 10){
					if(enemylengthh == 0){
						GUI.Box(new Rect((Screen.width * 0.658f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
						GUI.Box(new Rect((Screen.width * 0.718f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
						GUI.Box(new Rect((Screen.width * 0.778f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
					}
					
					if(enemylengthh == 1){
						GUI.Box(new Rect((Screen.width * 0.718f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
						GUI.Box(new Rect((Screen.width * 0.778f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
					}
					
					if(enemylengthh == 2){
						GUI.Box(new Rect((Screen.width * 0.778f),(Screen.height * 0.046f),Screen.width * 0.06f,Screen.height * 0.08f),string.Empty,guiSkin.customStyles[(int)GUIStates.level]);
					}
					
					if(enemylengthh == 3){
					}
				}
				// Escape is read through Input inside OnGUI, so it can be seen on several GUI
				// events in one frame; setting the same flags again changes nothing.
				if(GUI.Button(new Rect(Screen.width * 0.025f,Screen.height * 0.02f,Screen.width * 0.07f,Screen.height * 0.1f),string.Empty,guiSkin.customStyles[(int)GUIStates.pin]) || Input.GetKeyDown(KeyCode.Escape))
				{
					pauseAd = true;
					isPause = true;
					// A timeScale of 0 also makes Time.deltaTime 0 and holds back pending Invoke
					// calls such as LevelClearBool and labelFalse.
					Time.timeScale = 0;
				}
			}
		}
		
		if(isPause){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blur);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.05f, Screen.width * 0.48f, Screen.height * 0.35f), missioncomplete);
			GUI.Label(new Rect(Screen.width * 0.32f,Screen.height * 0.15f,Screen.width * 0.2f,Screen.height * 0.2f),"Game Paused",guiSkin.customStyles[(int)GUIStates.allienstatus2]);
			if(GUI.Button(new Rect(Screen.width * 0.38f,Screen.height * 0.42f,Screen.width * 0.22f,Screen.height * 0.1f),string.Empty,guiSkin.customStyles[(int)GUIStates.Resume]))
			{
				isPause = false;
				Time.timeScale = 1;
			}
			
			// Reloads without restoring timeScale; the reloaded scene's Start sets it back to 1.
			if(GUI.Button(new Rect(Screen.width * 0.38f,Screen.height * 0.56f,Screen.width * 0.22f,Screen.height * 0.1f),string.Empty,guiSkin.customStyles[(int)GUIStates.Replay]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.38f,Screen.height * 0.7f,Screen.width * 0.22f,Screen.height * 0.1f),string.Empty,guiSkin.customStyles[(int)GUIStates.menu]))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1);
			}
			
			// Writes level_ads once per pause; pauseAd is set again each time the pin button or
			// Escape pauses.
			if(pauseAd){
				PlayerPrefs.SetInt("level_ads",1);
				pauseAd = false;
			}
		}
		
		// The Next and Menu buttons both load build index 1.
		if(next){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blur);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.48f, Screen.height * 0.35f), missioncomplete);
			GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.205f,Screen.width * 0.2f,Screen.height * 0.2f),"Level Clear",guiSkin.customStyles[(int)GUIStates.allienstatus2]);
			if(GUI.Button(new Rect(Screen.width * 0.37f,Screen.height * 0.5f,Screen.width * 0.23f,Screen.height * 0.1f),"",guiSkin.customStyles[(int)GUIStates.Nextmission]))
			{
				Application.LoadLevel(1);
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.37f,Screen.height * 0.65f,Screen.width * 0.23f,Screen.height * 0.1f),"",guiSkin.customStyles[(int)GUIStates.menu]))
			{
				Application.LoadLevel(1);
			}
		}
		
		// Drawn only while the level is not cleared, so a clear takes precedence over a failure.
		if(!next){
			if(failed){
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blur);
				GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.48f, Screen.height * 0.35f), missioncomplete);
				GUI.Label(new Rect(Screen.width * 0.36f,Screen.height * 0.205f,Screen.width * 0.2f,Screen.height * 0.2f),"GameOver",guiSkin.customStyles[(int)GUIStates.allienstatus2]);
				if(GUI.Button(new Rect(Screen.width * 0.37f,Screen.height * 0.5f,Screen.width * 0.23f,Screen.height * 0.1f),"",guiSkin.customStyles[(int)GUIStates.Replay]))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.37f,Screen.height * 0.65f,Screen.width * 0.23f,Screen.height * 0.1f),"",guiSkin.customStyles[(int)GUIStates.menu]))
				{
					Application.LoadLevel(1);
				}
			}
		}
	}
	
	/// <summary>
	/// Runs through Invoke two seconds after a clear condition; sets Clear to 1 (Start resets it to
	/// 0), stops the timer via next and switches the view to DeathCam.
	/// </summary>
	void LevelClearBool(){
		PlayerPrefs.SetInt("Clear", 1);
		next = true;
		Menucomplete.level = true;
		player.SetActive(false);
		DeathCam.SetActive(true);
		if(LevelClearAd){
			PlayerPrefs.SetInt("level_ads",1);
			LevelClearAd = false;
		}
	}
	
	/// <summary>
	/// Called directly from Update on every frame the failure holds; only the first call writes
	/// unity_ads.
	/// </summary>
	void LevelFailedBool(){
		failed = true;
		player.SetActive(false);
		DeathCam.SetActive(true);
		if(MissionFailedAd){
			PlayerPrefs.SetInt("unity_ads",1);
			MissionFailedAd = false;
		}
		
	}
	
	/// <summary>
	/// Reloads the current scene by its build index.
	/// </summary>
	void aja(){
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void labelFalse(){
		label = false;
	}
}
