/*
 * Runs a main menu and level-select screen drawn with Unity's immediate-mode GUI, switching
 * between them through the static flags level and isQuit1 and the instance flag first. Start reads
 * and normalizes the stored music and sound preferences, and Update advances the timers and card
 * slide that OnGUI reads. Each OnGUI pass draws the main menu, or a quit overlay that returns
 * early, or the level picker whose one visible card comes from levelValue and the unlock values
 * stored in PlayerPrefs. Choosing an unlocked card schedules a PlayLevelN method two seconds
 * later, which shows the handheld activity indicator and loads a scene by build index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menucomplete : MonoBehaviour 
{
	public AudioSource music ;  
	/// <summary>
	/// Never assigned in this class, so it keeps its default of 0 and the level-picker branch in
	/// OnGUI always runs.
	/// </summary>
	int i;
	public bool sound_disable = true;
	public bool music_disable = true;
	public Texture sound ;
	public Texture music1;
	public Texture TextureButton ;
	public Texture TextureButton1;
	public GUISkin guiSkin;
	public Texture p;
	public GUIStyle play;
	public Texture settings;
	public bool issetting;
	public Texture soundDialogue;
	/// <summary>
	/// Static, so the quit overlay state is shared by every instance of this class and survives a
	/// scene load. Escape or the quit button sets it, and the No button clears it.
	/// </summary>
	public static bool isQuit1;
	public Texture BG;
	public Texture BG1;
	public Texture BG2;
	public Texture lvlTxt;
	public Texture BorderBack;
	public Texture Quit;
	public Texture helpimage;
	public Texture blur;
	public bool help;
	/// <summary>
	/// Static switch for the level-select screen. Start sets it from the stored "Clear" flag, the
	/// Play button sets it, and the back button clears it.
	/// </summary>
	public static bool level = false;
	/// <summary>
	/// True while the main menu is shown. Opening level select clears it, and the back button sets
	/// it again.
	/// </summary>
	public bool first = true;
	public bool start;
	public bool start1;
	public bool start2;
	public bool start3;
	public bool start4;
	public bool start5;
	public bool start6 ;
	public bool start7;
	public bool start8;
	public bool start9;
	public Texture objective;
	
	public Texture objectivee;
	public Texture objective1;
	public Texture objective2;
	public Texture objective3;
	public Texture objective4;
	public Texture objective5;
	public Texture objective6;
	public Texture objective7;
	public Texture objective8;
	public Texture border;
	
	/// <summary>
	/// Set by clicking a locked level card. While true, OnGUI shows the objectivee banner until
	/// timer runs out.
	/// </summary>
	public bool Locked;
	/// <summary>
	/// Grows without bound in Update, but OnGUI sets it back to 0 once it passes 2, so it drives a
	/// two-second cycle of banner frames.
	/// </summary>
	public float timerr;
	
	/// <summary>
	/// Index of the level card being shown, kept between 1 and 7 by the arrow buttons.
	/// </summary>
	int levelValue;
	/// <summary>
	/// Countdown in seconds for the locked-level banner. OnGUI lowers it and Update puts it back to
	/// 4 once it reaches 0 or less.
	/// </summary>
	public float timer = 4f;	
	/// <summary>
	/// Horizontal position of the level card as a fraction of screen width. It starts at 2, which
	/// is off screen to the right, and Update slides it left toward 0.3.
	/// </summary>
	float cardX;
	
	/// <summary>
	/// Only one of these seven flags is true at a time, and it matches levelValue, so it picks
	/// which card OnGUI draws.
	/// </summary>
	bool level1Bool;
	bool level2Bool;
	bool level3Bool;
	bool level4Bool;
	bool level5Bool;	
	bool level6Bool;
	bool level7Bool;
	
	
	void Awake ()
	{
		TextureButton =  sound;
		TextureButton1 = music1;
	}
	void Start ()
	{
		// Sets normal time speed again, so a scene that paused with timeScale 0 does not leave
		// this menu frozen.
		Time.timeScale = 1f;
		cardX = 2f;
		
		level1Bool = true;
		level2Bool = false;
		level3Bool = false;
		level4Bool = false;
		level5Bool = false;
		level6Bool = false;
		level7Bool = false;
		
		levelValue = 1;
		// A stored Clear value of 1 opens level select at once. The key is then set to 0 in both
		// branches, so this happens only once per stored value.
		if(PlayerPrefs.GetInt("Clear") == 1)
		{
			level = true;
			PlayerPrefs.SetInt("Clear" , 0);
		}
		else
		{
			PlayerPrefs.SetInt("Clear" , 0);
			level = false;
		}
		first = true;
		
		// Any value other than "False", including a missing key that returns an empty string, is
		// saved as "True". Only "False" mutes the global AudioListener.
		if(PlayerPrefs.GetString("MusicOn") =="False" )
		{
			
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
			AudioListener.volume = 0;
		}
		else
		{ 
			
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		// Sound is normalized the same way, but this code changes no volume for it.
		if(PlayerPrefs.GetString("SoundOn") =="False" )
		{
			
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{ 
			
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
	}
	void Update(){
		
		
		// Resets the locked banner countdown on the frame after it expires, so the next locked
		// click again shows the banner for about 4 seconds.
		if(timer <= 0f)
		{
			timer = 4f;
		}
		timerr += Time.deltaTime;
		
		// Moves the card 4 screen widths per second until it reaches 0.3. At 60 fps each step is
		// about 0.0667, so from 2 it takes 26 steps and ends near 0.267, a little past 0.3.
		if(cardX > 0.3)
		{
			cardX -= Time.deltaTime*4f;
			Debug.Log(cardX);
		}
		
	}
	
	void OnGUI()
	{
		// OnGUI can run several times per frame, and GetKeyDown stays true for that whole frame,
		// so each pass sees the same key press.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			isQuit1 = true;
		}
		
		if(isQuit1 == false)
		{
			// Draws the full-screen background first, so everything else in this pass is painted
			// over it.
			GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width,Screen.height),BG);
			
			if(first == true)
			{	
				
				GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.03f,Screen.width*0.5f,Screen.height*0.36f),border);
				GUI.skin.button = play;
				GUILayout.Button(p);
				// The Play button only sets level. The main menu stays drawn for the rest of this
				// pass, and the picker covers it from the same pass on.
				if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height* 0.42f,Screen.width*0.25f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [1])) {
					
					level = true;
				}
				if (GUI.Button (new Rect(Screen.width*0.135f,Screen.height* 0.57f,Screen.width*0.25f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [2])) {
					
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.hunting.game");
				}
				if (GUI.Button (new Rect(Screen.width*0.135f,Screen.height* 0.72f,Screen.width*0.25f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [3])) {
					
					isQuit1 = true;
				}
				
				// The four banner buttons share one rect, and later ones draw on top. At timerr
				// 0.7 styles 27 and 28 are drawn, with 28 visible, and after 1.5 style 30 is on
				// top until the reset at 2.
				if(timerr > 0){
					if(GUI.Button (new Rect(Screen.width*0.7f,Screen.height* 0.18f,Screen.width*0.25f,Screen.height*0.22f), string.Empty, guiSkin.customStyles [27])){
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.helicopter.rescue");
					}
				}
				if(timerr > 0.5f){
					if(GUI.Button (new Rect(Screen.width*0.7f,Screen.height* 0.18f,Screen.width*0.25f,Screen.height*0.22f), string.Empty, guiSkin.customStyles [28])){
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.helicopter.rescue");
					}
				}
				if(timerr > 1.0f){
					if(GUI.Button (new Rect(Screen.width*0.7f,Screen.height* 0.18f,Screen.width*0.25f,Screen.height*0.22f), string.Empty, guiSkin.customStyles [29])){
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.helicopter.rescue");
					}
				}
				if(timerr > 1.5f){
					if(GUI.Button (new Rect(Screen.width*0.7f,Screen.height* 0.18f,Screen.width*0.25f,Screen.height*0.22f), string.Empty, guiSkin.customStyles [30])){
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.helicopter.rescue");
					}
				}
				if(timerr > 2){
					timerr = 0f;
				}
				
				// The preference is read again on every GUI pass, so the icon and the click action
				// always follow the stored value rather than music_disable.
				if (PlayerPrefs.GetString("MusicOn")=="True")
				{
					// Turning music off sets the stored value and mutes the listener at once.
					// Turning it on sets the volume back to 1.
					if (GUI.Button (new Rect(Screen.width*0.73f,Screen.height* 0.04f,Screen.width*0.075f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [6])) {
						music_disable = false;
						sound_disable = true;
						PlayerPrefs.SetString("MusicOn","False");
						AudioListener.volume = 0;
					}
				} 
				else 
				{
					
					if(GUI.Button (new Rect(Screen.width*0.73f,Screen.height* 0.04f,Screen.width*0.075f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [7]))
					{ 
						AudioListener.volume = 1;
						
						PlayerPrefs.SetString("MusicOn","True");
						music_disable = true;
						sound_disable=true;
					}
				}
				// Sound toggling only changes the stored string and saves it. Nothing in this
				// class reads it apart from this check and Start.
				if (PlayerPrefs.GetString("SoundOn")=="True")
				{
					if (GUI.Button (new Rect(Screen.width*0.84f,Screen.height* 0.04f,Screen.width*0.075f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [4])) {
						PlayerPrefs.SetString("SoundOn","False");
						PlayerPrefs.Save();
						sound_disable = true;
						
						
					}
				} 
				else 
				{
					if(GUI.Button (new Rect(Screen.width*0.84f,Screen.height* 0.04f,Screen.width*0.075f,Screen.height*0.11f), string.Empty, guiSkin.customStyles [5]))
					{
						PlayerPrefs.SetString("SoundOn","True");
						PlayerPrefs.Save();
						sound_disable=true;
						
						
					} 
				}
				// The help image covers the whole screen. Holding any key clears help, and the
				// next GUI pass stops drawing it.
				if(help  == true)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),helpimage);
					if(Input.anyKey)
					{
						help = false;
					}
				}
				
			}
			// Assigns the play style to the skin's button style. That assignment stays for the
			// later GUILayout button, which draws texture p at the automatic layout position.
			GUI.skin.button = play;
			GUILayout.Button (p);
			
		}
		// The quit overlay is drawn over the menu and then returns, so the level picker is never
		// drawn while isQuit1 is true.
		if(isQuit1)
		{
			GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width,Screen.height),blur);
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.05f,Screen.width*0.48f,Screen.height*0.35f),Quit);
			GUI.Label (new Rect (Screen.width * 0.34f, Screen.height * 0.18f, Screen.width * 0.2f, Screen.height * 0.2f),"You Want To Quit?",guiSkin.customStyles[22]);
			// Yes calls Application.Quit, and No clears isQuit1 so the next pass shows the menus
			// again.
			if (GUI.Button (new Rect(Screen.width*0.38f,Screen.height* 0.45f,Screen.width *0.22f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [16])) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect(Screen.width*0.38f,Screen.height* 0.6f,Screen.width *0.22f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [17])) {
				isQuit1 = false;
			}
			
			print("Yes button clicked");
			GUI.skin.button = play;
			GUILayout.Button (p);
			return;
			
		}
		if(level)
		{
			// Clearing first keeps the main menu buttons from drawing in later passes while the
			// picker is open.
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width,Screen.height),BG2);
			GUI.DrawTexture(new Rect(Screen.width*0.32f,Screen.height*0.04f,Screen.width*0.4f,Screen.height*0.1f),lvlTxt);
			GUI.DrawTexture (new Rect (Screen.width*0,Screen.height* 0.16f,Screen.width,Screen.height*0.78f),BorderBack);
			
			
			// A level counts as unlocked when its stored LevelSelN value equals N. A missing key
			// reads as 0, so those levels start locked, while level 1 has no key and is always
			// playable.
			int levelSel2 = PlayerPrefs.GetInt ("LevelSel2");

			int levelSel3 = PlayerPrefs.GetInt ("LevelSel3");
			int levelSel4 = PlayerPrefs.GetInt ("LevelSel4");
			int levelSel5 = PlayerPrefs.GetInt ("LevelSel5");
			int levelSel6 = PlayerPrefs.GetInt ("LevelSel6");
			int levelSel7  = PlayerPrefs.GetInt ("LevelSel7");
			
			if (Locked == true){
				GUI.DrawTexture (new Rect (Screen.width*0.1f,Screen.height* 0.25f,Screen.width*0.5f,Screen.height*0.07f), objectivee);
				
				// The countdown only runs during the Repaint event, so time is taken off once per
				// frame even though OnGUI runs several times.
				if (Event.current.type == EventType.Repaint)
					timer -= Time.deltaTime;
				if (timer <= 0f) {
					Locked = false;
				}
			}
			if(i== 0)
			{
				// The right arrow shows only below 7 and the left arrow only above 1, so
				// levelValue stays between 1 and 7. Each click puts cardX back to 2 so the new
				// card slides in again.
				if (levelValue < 7) {
					
					if (GUI.Button (new Rect (Screen.width * 0.87f, Screen.height * 0.5f, Screen.width * 0.08f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [20])) {
						
						levelValue++;
						cardX = 2f;
						// levelValue was raised just before, so only the branch for the new value
						// runs and turns on its one flag.
						if (levelValue == 1) {
							
							level1Bool = true;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 2) {
							
							level2Bool = true;
							level1Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 3) {
							
							level3Bool = true;
							level1Bool = false;
							level2Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 4) {
							
							
							level4Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 5) {
							
							
							level5Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 6) {
							
							
							level6Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level7Bool = false;
						}
						if (levelValue == 7) {
							
							
							level7Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
						}
						
					}
				}
				if (levelValue >1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.08f, Screen.height * 0.5f, Screen.width * 0.08f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) {
						
						// This is the mirror of the right arrow. Going from 2 to 1 turns on
						// level1Bool and turns off the rest.
						levelValue--;
						cardX = 2f;
						if (levelValue == 1) {
							
							level1Bool = true;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 2) {
							
							level2Bool = true;
							level1Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 3) {
							
							level3Bool = true;
							level1Bool = false;
							level2Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 4) {
							
							
							level4Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level5Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 5) {
							
							
							level5Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level6Bool = false;
							level7Bool = false;
						}
						if (levelValue == 6) {
							
							
							level6Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level7Bool = false;
						}
						if (levelValue == 7) {
							
							
							level7Bool = true;
							level1Bool = false;
							level2Bool = false;
							level3Bool = false;
							level4Bool = false;
							level5Bool = false;
							level6Bool = false;
						}
					}
				}
				// Every card uses the same rect at cardX, so the card for the chosen level is the
				// one that slides. The level 1 card skips the unlock check.
				if (level1Bool == true){
					if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [8])) {
						
						// Invoke waits two seconds before loading the scene. A second click before
						// then queues another load.
						Invoke ("PlayLevel1",2f);
					}
				}
				if (level2Bool == true){
					// A locked card draws a different style, and clicking it only starts the
					// locked banner.
					if (levelSel2 != 2){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [12])) {
							Locked = true;
						}
					}
					else if (levelSel2 == 2){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [9])) {

							Invoke ("PlayLevel2",2f);

						}
					}
				}
				if (level3Bool == true){
					if (levelSel3 != 3){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [13])) {
							Locked = true;
						}
					}
					else if (levelSel3 == 3){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [10])) {
							
							Invoke ("PlayLevel3",2f);
						}
					}
				}
				if (level4Bool == true){
					if (levelSel4 != 4){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [14])) {
							Locked = true;
						}
					}
					else if (levelSel4 == 4){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [11])) {
							Invoke ("PlayLevel4",2f);
						}
					}
				}
				if (level5Bool == true){
					if (levelSel5 != 5){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [23])) {
							Locked = true;
						}
					}
					else if (levelSel5 == 5){
						// Unlocked cards 5 to 7 reuse styles 9, 8 and 10, the same styles as the
						// unlocked cards for levels 2, 1 and 3.
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [9])) {
							Invoke ("PlayLevel5",2f);
						}
					}
				}
				if (level6Bool == true){
					if (levelSel6 != 6){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [24])) {
							Locked = true;
						}
					}
					else if (levelSel6 == 6){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [8])) {
							Invoke ("PlayLevel6",2f);
						}
					}
				}

				if (level7Bool == true){
					if (levelSel7 != 7){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [25])) {
							Locked = true;
						}
					}
					else if (levelSel7 == 7){
						if (GUI.Button (new Rect (Screen.width*cardX,Screen.height* 0.35f,Screen.width*0.47f,Screen.height*0.44f), string.Empty, guiSkin.customStyles [10])) {
							Invoke ("PlayLevel7",2f);
						}
					}
				}
			}
			// These public start flags are not changed anywhere in this class. When one is true,
			// its objective texture is drawn with a play button that schedules the matching
			// PlayLevel method.
			if (start == true){
				GUI.DrawTexture (new Rect (Screen.width*0.65f,Screen.height*0.15f,Screen.width*0.35f,Screen.height*0.65f), objective1);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel1",2f);
				}
			}
			if (start1 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective2);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel2",2f);
				}
			}
			if (start2 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective3);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel3",2f);
				}
			}
			if (start3 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective4);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel4",2f);
				}
			}
			if (start4 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective5);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel5",2f);
				}
			}
			if (start5 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective6);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel6",2f);
				}
			}
			if (start6 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective7);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.88f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel7",2f);
				}
			}
			if (start7 == true){
				GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.87f,Screen.width*0.35f,Screen.height*0.1f), objective8);
				if (GUI.Button (new Rect (Screen.width*0.75f,Screen.height*0.9f,Screen.width*0.2f,Screen.height*0.1f), string.Empty, guiSkin.customStyles [8])) {
					Invoke ("PlayLevel8",2f);
				}
			}
			// The back button hides the picker and shows the main menu again. It leaves
			// levelValue, the level flags and cardX as they were.
			if (GUI.Button (new Rect (Screen.width*0.015f,Screen.height*0.925f,Screen.width*0.14f,Screen.height*0.07f), string.Empty, guiSkin.customStyles [21])) {
				level = false;
				first = true;
			}
			
		}
	}
	
	/// <summary>
	/// Each PlayLevel method shows the loading indicator and then loads a fixed build index. Levels
	/// 1 to 7 map to scenes 2, 4, 6, 8, 10, 11 and 12.
	/// </summary>
	void PlayLevel1(){
		Load ();
		Application.LoadLevel (2);
	}
	void PlayLevel2(){
		Load ();
		Application.LoadLevel (4);
	}
	void PlayLevel3(){
		Load ();
		
		
		Application.LoadLevel (6);
		
	}
	void PlayLevel4(){
		Load ();
		Application.LoadLevel (8);
	}
	
	void PlayLevel5(){
		Load ();
		
		Application.LoadLevel (10);
	}
	void PlayLevel6(){
		Load ();
		Application.LoadLevel (11);
	}
	void PlayLevel7(){
		Load ();
		
		Application.LoadLevel (12);
	}
	/// <summary>
	/// PlayLevel8 loads build index 8, the same scene as PlayLevel4.
	/// </summary>
	void PlayLevel8(){
		Load ();
		
		Application.LoadLevel (8);
	}
	void asd7(){
		Load ();
		
		
		Application.LoadLevel (9);
		
	}
	void asd8(){
		Load ();
		Application.LoadLevel (10);
	}
	
	/// <summary>
	/// Starts the platform's large loading spinner before the blocking Application.LoadLevel call.
	/// Nothing in this class stops it.
	/// </summary>
	void Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
