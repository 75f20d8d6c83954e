/*
 * Draws a centred options panel through Unity's immediate-mode GUI whenever the static
 * showOptionsGUI flag is true, and keeps the music and sound volumes in the shared vars fields. In
 * OnGUI, the left column of tab buttons writes optionsMode, and the right side draws whichever
 * page that string names, so the chosen tab carries over between calls only through that field.
 * Start reads saved volumes into vars when MainMenu.load is set, the sliders change them live, and
 * Update writes them back to PlayerPrefs on Ctrl+S. Every click sound goes through the AudioSource
 * on the same GameObject.
 */
using UnityEngine; 

public class Options : MonoBehaviour
{
	/// <summary>
	/// This class takes care of displaying the options GUI
	/// and setting new audio volumes.
	/// </summary> 

	public static bool showOptionsGUI; 
	/// <summary>
	/// Played when leaving the game is confirmed; NavigationClick is played on each tab switch
	/// instead.
	/// </summary>
	public AudioClip ConfirmationClick;
	public AudioClip NavigationClick;
	/// <summary>
	/// Each style below is passed to specific GUI calls in OnGUI; optionSelectedTab draws the thin
	/// marker beside the active tab, and optionRed is used only by the exit button.
	/// </summary>
	public GUIStyle layer;
	public GUIStyle options;
	public GUIStyle option;
	public GUIStyle optionSelected;
	public GUIStyle optionRed;
	public GUIStyle optionName;
	public GUIStyle optionValue;
	public GUIStyle optionSelectedTab;
	public GUIStyle optionDescription;
	public GUIStyle button;
	public GUIStyle key;
	public GUIStyle keyLarge;
	public GUIStyle keyCombo;
	public GUIStyle link;
	public GUISkin volumeSlider;
	public Texture socialTwitter;
	public Texture socialSoundcloud;
	public Texture socialYoutube;
	/// <summary>
	/// Selects the page drawn on the right; only the five strings matched in OnGUI draw anything,
	/// and the panel opens on the volume page.
	/// </summary>
	public string optionsMode = "Volume";
	
	void Start ()
	{
		//Setting game prefs
		if (MainMenu.load) {
			// PlayerPrefs.GetFloat returns 0 for a missing key, so loading before any Ctrl+S save
			// sets both volumes to 0.
			vars.musicVolume = PlayerPrefs.GetFloat ("MusicVolume"); 				
			vars.soundsVolume = PlayerPrefs.GetFloat ("SoundVolume");
		} 
	}
	
	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, and GUI.Button returns
	/// true only for the event that completes a click, so each button branch runs once per click
	/// rather than once per frame.
	/// </summary>
	void OnGUI ()
	{
		//If we're showing the GUI
		if (showOptionsGUI) { 
			
			// Empty full-screen label drawn first, so the layer style's backdrop sits beneath the
			// panel drawn after it.
			GUI.Label (new Rect (0, 0, Screen.width, Screen.height), string.Empty, layer);
			
			//Box
			GUI.Box (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2), 600, 450), string.Empty, options);
			
			//Volume
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 40, 188, 40), "Volume", option)) {
				// The panel is 600 by 450 and centred: on a 1920x1080 screen its top-left corner
				// is (660, 315), and the tab buttons start 40 pixels below that in 40-pixel steps.
				optionsMode = "Volume";
				// GetComponent needs an AudioSource on this GameObject; without one, aSource is
				// null and the next line throws. Stopping first cuts off any click still playing
				// before the clip is replaced and replayed from its start.
				AudioSource aSource = GetComponent<AudioSource> ();
				aSource.Stop ();
				aSource.clip = NavigationClick;
				aSource.Play ();
			}
			
			//Controls
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 80, 188, 40), "Controls", option)) {
				optionsMode = "Controls";
				AudioSource aSource = GetComponent<AudioSource> ();
				aSource.Stop ();
				aSource.clip = NavigationClick;
				aSource.Play ();
			}
			
			//Credits
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 120, 188, 40), "Credits", option)) {
				optionsMode = "Credits";
				AudioSource aSource = GetComponent<AudioSource> ();
				aSource.Stop ();
				aSource.clip = NavigationClick;
				aSource.Play ();
			}
			
			//Version
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 160, 188, 40), "Version", option)) {
				optionsMode = "Version";
				AudioSource aSource = GetComponent<AudioSource> ();
				aSource.Stop ();
				aSource.clip = NavigationClick;
				aSource.Play ();
			}
			
			//Exit game
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 400, 188, 50), "EXIT GAME", optionRed)) {
				// On the event where this button is clicked, the else branch is skipped, so no
				// page draws for that one call; the exit page appears from the next OnGUI call.
				optionsMode = "Exit game";
				AudioSource aSource = GetComponent<AudioSource> ();
				aSource.Stop ();
				aSource.clip = NavigationClick;
				aSource.Play ();
			} else {

				//Volume GUI
				if (optionsMode == "Volume") {
					
					// Switching the skin here makes the two HorizontalSlider calls below use that
					// skin's slider styles.
					GUI.skin = volumeSlider;

					// A 3-pixel-wide marker at the panel's left edge, at the same y as the Volume
					// tab button; each page draws its own marker at its tab's offset.
					GUI.Label (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 40, 3, 40), string.Empty, optionSelectedTab);

					//Music
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2), 100, 30), "MUSIC", optionName);
					// Percentage text, for example 0.456 gives 45.6, which rounds to 46 and shows
					// as 46%.
					GUI.Label (new Rect (Screen.width / 2 - 20, Screen.height / 2 - (430 / 2), 100, 30), Mathf.Round (vars.musicVolume * 100) + "%", optionValue);
					
					// HorizontalSlider returns the passed value unless it is dragged, and keeps it
					// within 0 to 1, so the volume changes live without being saved; only Ctrl+S
					// in Update persists it.
					vars.musicVolume = GUI.HorizontalSlider (new Rect (Screen.width / 2 - (164 / 2), Screen.height / 2 - (430 / 2) + 40, 355, 13), vars.musicVolume, 0, 1); 
					
					//Sound
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2) + 80, 100, 30), "SOUNDS", optionName);
					// The sounds percentage sits 20 pixels to the right of where the music
					// percentage is drawn.
					GUI.Label (new Rect (Screen.width / 2 + 0, Screen.height / 2 - (430 / 2) + 80, 100, 30), Mathf.Round (vars.soundsVolume * 100) + "%", optionValue);
					
					vars.soundsVolume = GUI.HorizontalSlider (new Rect (Screen.width / 2 - (164 / 2), Screen.height / 2 - (430 / 2) + 120, 355, 13), vars.soundsVolume, 0, 1);
				}
				
				//Controls GUI
				else if (optionsMode == "Controls") {
					
					GUI.Label (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 80, 3, 40), string.Empty, optionSelectedTab);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2), 100, 30), "CONTROLS", optionName);
					
					// Rows start at the content origin, the centre minus 112 across and minus 215
					// down (integer division of 224 and 430), with key caps 40 pixels apart and
					// each description placed after its last key.
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 40, 30, 30), "W", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 70, Screen.height / 2 - (430 / 2) + 40, 30, 30), "A", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 110, Screen.height / 2 - (430 / 2) + 40, 30, 30), "S", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 150, Screen.height / 2 - (430 / 2) + 40, 30, 30), "D", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 190, Screen.height / 2 - (430 / 2) + 40, 200, 30), "Move", optionDescription);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 80, 30, 30), "Q", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 70, Screen.height / 2 - (430 / 2) + 80, 30, 30), "E", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 110, Screen.height / 2 - (430 / 2) + 80, 200, 30), "Rotate camera", optionDescription);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 120, 30, 30), "R", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 70, Screen.height / 2 - (430 / 2) + 120, 200, 30), "Rotate object", optionDescription);
					
					// A wider keyLarge cap, then an empty keyCombo label between it and S to show
					// the two keys as one combination; Update handles this combination.
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 160, 60, 30), "CTRL", keyLarge);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 90, Screen.height / 2 - (430 / 2) + 160, 30, 30), string.Empty, keyCombo);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 120, Screen.height / 2 - (430 / 2) + 160, 30, 30), "S", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 160, Screen.height / 2 - (430 / 2) + 160, 200, 30), "Save game", optionDescription);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 200, 30, 30), "M", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 70, Screen.height / 2 - (430 / 2) + 200, 200, 30), "Management window", optionDescription);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 240, 30, 30), "T", key);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 70, Screen.height / 2 - (430 / 2) + 240, 200, 30), "Open/Close tutorial", optionDescription);
					
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 280, 60, 30), "ESC", keyLarge);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 100, Screen.height / 2 - (430 / 2) + 280, 200, 30), "Cancel/Back", optionDescription);
					
				}
				
				//Credits GUI
				else if (optionsMode == "Credits") {

					GUI.Label (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 120, 3, 40), string.Empty, optionSelectedTab);

				//PROGRAMMER
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2), 412, 30), "PROGRAMMER", optionName);
				// Each credit heading is followed by its name indented 30 pixels and placed 30
				// pixels lower.
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 30, 355, 30), "Sam Carter", optionDescription);
				
				//ART
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2) + 80, 412, 30), "ART", optionName);
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 110, 355, 30), "Jordan Lee", optionDescription);
				
				//SOUNDS & MUSIC
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2) + 160, 412, 30), "SOUNDS & MUSIC", optionName);
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 190, 355, 30), "Chris Walker", optionDescription);
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 220, 355, 30), "SKYLARK", optionDescription);

				//Button YouTube
				if (GUI.Button (new Rect (Screen.width / 2 - (224 / 2) + 300, Screen.height / 2 - (430 / 2) + 225, 20, 20), socialYoutube, GUIStyle.none)) {
					// GUIStyle.none leaves only the icon texture visible; a click hands the
					// address to the system through Application.OpenURL.
					Application.OpenURL ("https://video.example/skylark");
				}

				//Button SoundCloud
				if (GUI.Button (new Rect (Screen.width / 2 - (224 / 2) + 330, Screen.height / 2 - (430 / 2) + 225, 20, 20), socialSoundcloud, GUIStyle.none)) {
					Application.OpenURL ("https://music.example/skylark");
				}

				//Button Twitter
				if (GUI.Button (new Rect (Screen.width / 2 - (224 / 2) + 360, Screen.height / 2 - (430 / 2) + 225, 20, 20), socialTwitter, GUIStyle.none)) {
					Application.OpenURL ("https://social.example/skylark");
				}

				//Game studio
				if (GUI.Button (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2) + 270, 412, 30), "GAME CREATED BY <color=#8379F2>IXVIRO GAMES</color>", optionName)) {
					// The rich-text color tag tints part of the heading-styled button text.
					Application.OpenURL ("https://social.example/studio");
				}

				// Drawn after the studio button and inside its rectangle; as a label it only shows
				// the icon, so clicks there still reach the button.
				GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 360, Screen.height / 2 - (430 / 2) + 275, 20, 20), socialTwitter, GUIStyle.none);
}
				
				//Version
				else if (optionsMode == "Version") {
					GUI.Label (new Rect (Screen.width / 2 - 300, Screen.height / 2 - (450 / 2) + 160, 3, 40), string.Empty, optionSelectedTab);
					// The version page holds fixed text plus a link-styled button, with its marker
					// at the Version tab's offset.
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2), 100, 30), "ALPHA 4", optionName);
					GUI.Label (new Rect (Screen.width / 2 - (164 / 2), Screen.height / 2 - (430 / 2) + 30, 100, 30), "8th January 2017", optionDescription);
					
					if (GUI.Button (new Rect (Screen.width / 2 - (164 / 2), Screen.height / 2 - (430 / 2) + 60, 100, 30), "View changelog", link)) {
						Application.OpenURL ("https://changelog.example/alpha4");
					}
				}
				
				//Exit game
				else if (optionsMode == "Exit game") {
					// No tab marker is drawn here, since the exit button has none.
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2), Screen.height / 2 - (430 / 2), 100, 30), "ARE YOU SURE?", optionName);
					GUI.Label (new Rect (Screen.width / 2 - (224 / 2) + 30, Screen.height / 2 - (430 / 2) + 30, 100, 30), "Unsaved progress will be lost", optionDescription);
					
					if (GUI.Button (new Rect (Screen.width / 2 - (224 / 2) + 106, Screen.height / 2 - (430 / 2) + 70, 200, 40), "YES, LEAVE GAME", button)) {
						// The confirmation sound starts just before Application.Quit, which has no
						// effect while running inside the Unity editor.
						AudioSource aSource = GetComponent<AudioSource> ();
						aSource.Stop (); 
						aSource.clip = ConfirmationClick;
						aSource.Play ();
						Application.Quit ();
					}
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// GetKey checks that either Control key is held, and GetKeyDown checks that S went down this
	/// frame, so holding the keys saves once rather than every frame.
	/// </summary>
	void Update ()
	{
	//If we press CTRL+S, we save the sound volume settings.
		if (Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl)) { 
			if (Input.GetKeyDown (KeyCode.S)) {
			// These are the same keys that Start reads back.
			PlayerPrefs.SetFloat ("MusicVolume", vars.musicVolume);					
			PlayerPrefs.SetFloat ("SoundVolume", vars.soundsVolume);				
			}
		} 
	}
}
