/*
 * Runs the game's menus as a state machine. iMenuState picks which screen OnGUI draws. OnGUI sets
 * Paused false only for gameplay and true otherwise. Update moves between main menu, gameplay and
 * pause on key presses, and each screen's buttons set the next state. A static instance, set in
 * Awake, lets other components read the shared volume and difficulty fields; LeafSeeker copies
 * LeafDamageAlter and LeafSpeed when it starts. The main menu, victory and game-over states choose
 * a looping clip on this object's AudioSource and start it once, guarded by MusicPlay. Start
 * builds the centred box rectangle and black backdrop the screens draw with.
 */
using UnityEngine;

public class GuiManager : MonoBehaviour 
{
	/// <summary>
	/// Screen identifiers stored in iMenuState. OnGUI's switch has no case for any other value, so
	/// such a value draws nothing and leaves Paused unchanged.
	/// </summary>
	public const int MENU_GAMEPLAY = 0;
	public const int MENU_MAINMENU = 1;
	public const int MENU_OPTIONS = 2;
	public const int MENU_PAUSE = 3;
	public const int MENU_CREDITS = 4;
	public const int MENU_ENDGAME_A = 5;
	public const int MENU_SOUND = 6;
	public const int MENU_SOUND2 = 7;
	public const int GAME_OVER = 8;
	public const int CONTROLS = 9;
	public const int MENU_DIFFICULTY = 10;
	/// <summary>
	/// Starts true and is rewritten on every OnGUI call: false in gameplay, true on every other
	/// screen.
	/// </summary>
	public bool Paused = true;
	public float SoundVolume = 1.0f;
	public float MusicVolume = 1.0f;
	
	//these alter the difficulty level to easy, medium, hard, or extra crispy
	public float AphidWindupThreshold = 1.0f;
	/// <summary>
	/// These defaults match the Knight preset in OnGUI_DifficultyMenu except TreantWindupThreshold
	/// (3.0 here, 2.5 there). They stay in effect until a difficulty button is pressed.
	/// </summary>
	public int AphidDamageAlter = 10;
	public float BulbSpawnThreshold = 6.0f;
	/// <summary>
	/// LeafSeeker copies this in Start and moves that distance toward its target on each Update
	/// call, so a change only affects leaves created afterwards.
	/// </summary>
	public float LeafSpeed = 0.3f;
	public int LeafCountMaxAlter = 3;
	public int LeafDamageAlter = 10;
	public float AcornLifeTime = 15.0f;
	public float TreantWindupThreshold = 3.0f;
	
	/// <summary>
	/// Built in Start as a 400 by 400 box centred on the screen. Every menu draws its frame here
	/// and lays out its controls inside it with BeginArea.
	/// </summary>
	public Rect rectMainBox;
	public GUIContent gcMainBox;
	
	public Rect rectMainButton;
	public GUIContent gcMainButton;
	
	public Rect rectSecondaryButton;
	public GUIContent gcSecondaryButton;
	
	/// <summary>
	/// Set to (0,0,1,1) in Start, the whole texture in normalised coordinates, so
	/// DrawTextureWithTexCoords stretches the full background over the screen.
	/// </summary>
	public Rect rectBgTextureCoords;
	public Texture2D bmpBackground;
	public Texture2D Victory;
	public Texture2D Pause;
	public Texture2D Credits;
	public Texture2D GameOver;
	public Texture2D bmpGuruTexture;
	public AudioClip Music;
	public AudioClip VictorySFX;
	public AudioClip GameOverSFX;
	/// <summary>
	/// Set once the main-menu, victory or game-over clip starts, so the repeated OnGUI calls do not
	/// restart playback on each call; the three cases share this one flag.
	/// </summary>
	public bool MusicPlay = false;
	
	/// <summary>
	/// Assigned in Awake; if more than one GuiManager exists, the last one to wake is the instance.
	/// </summary>
	static GuiManager instance;
	public int iMenuState = MENU_MAINMENU;
    /// <summary>
    /// A 1x1 black texture from CreateTexture, stretched full screen as the backdrop behind the
    /// menus.
    /// </summary>
    protected Texture2D bmpBlack;
	public GUISkin myGuiSkin;
	
	
	
	
	/// <summary>
	/// Returns the direction from vOrigin to vDest in the XY plane as degrees in [0, 360), ignoring
	/// Z. Atan2 gives (-180, 180], so negative results get 360 added; origin (0,0) to dest (0,-1)
	/// gives -90, returned as 270.
	/// </summary>
	public static float Get2DAngleFromVectors(Vector3 vOrigin, Vector3 vDest)
    {
        // Returns Angle in Degrees;
        float angle = Mathf.Atan2( vDest.y - vOrigin.y, vDest.x - vOrigin.x ) * 180 / Mathf.PI;
		if(angle < 0)
           {
              angle += 360;
           }
		return angle;
    }
	
	/// <summary>
	/// Null until some GuiManager's Awake has run, so components reading it in Start depend on that
	/// Awake having happened first.
	/// </summary>
	public static GuiManager Instance
	{
		get
		{
			return instance;
		}
	}
	
	void Awake()
	{
		instance = this;
		
			
	
	}
	
	// Use this for initialization
	void Start () 
	{
 		
		float BoxSize = 400.0f;
		// Half the screen minus half the box centres it; at 1280x720 this gives x 440, y 160. It
		// is computed once, so a later resolution change does not move it.
		rectMainBox = new Rect(
			(Screen.width / 2) - (BoxSize / 2), 
			(Screen.height / 2) - (BoxSize / 2), 
			BoxSize, 
			BoxSize
			);
		gcMainBox.text = string.Empty;
		gcMainBox.tooltip = "Awesome Tooltip";
		
		rectMainButton = new Rect(200, 200, 60, 18);
		gcMainButton.text = "Start";
		gcMainButton.tooltip = "Test Tip";
		
		rectSecondaryButton = new Rect(200, 200, 60, 18);
		gcSecondaryButton.text = "Options";
		gcSecondaryButton.tooltip = "text tips again";
		
		bmpBlack = CreateTexture(Color.black);

		rectBgTextureCoords = new Rect(0,0,1,1);
		
	}
	
	/// <summary>
	/// Unity calls this several times per frame for layout and repaint events, so each branch runs
	/// repeatedly. A button that changes iMenuState takes effect on the next call.
	/// </summary>
	void OnGUI()
	{	
		
		GUI.skin = myGuiSkin;
		switch(iMenuState)
		{	
				case MENU_GAMEPLAY:	
					GuiManager.Instance.Paused = false;
				break;
			
				case MENU_MAINMENU:
					OnGUI_MainMenu();
					GuiManager.Instance.Paused = true;
					
					// Clip, loop and volume are reassigned on every call here, so a MusicVolume
					// changed in Options reaches the music when this screen shows again.
					GuiManager.Instance.audio.clip = GuiManager.Instance.Music;
					GuiManager.Instance.audio.loop = true;
					
					audio.volume = GuiManager.Instance.MusicVolume;
					
						//plays the music loop while in the main menu screen
						if(!(MusicPlay))
						{	
							audio.Play();
							MusicPlay = true;
						}
				break;
			
				case MENU_OPTIONS:
					OnGUI_OptionsMenu();
					GuiManager.Instance.Paused = true;
				break;
			
				case MENU_PAUSE:
					OnGUI_PauseMenu();
					GuiManager.Instance.Paused = true;
				break;
			
				case MENU_CREDITS:
					OnGUI_Credits();
					GuiManager.Instance.Paused = true;
				break;
			
				//this is what causes the VictoryScreen to play music
				case MENU_ENDGAME_A:
					GuiManager.Instance.Paused = true;
					OnGUI_EndGame_A();
								
					GuiManager.Instance.audio.clip = GuiManager.Instance.VictorySFX;
					GuiManager.Instance.audio.loop = true;
					
					// SoundVolume is zeroed on every call while this screen shows. The music
					// volume is applied only at the moment the clip starts.
					SoundVolume = 0.0f;
					
						if(!(MusicPlay))
						{
							audio.Play();
							audio.volume = GuiManager.Instance.MusicVolume;
							MusicPlay = true;
						}
				break;
			
				case MENU_SOUND:
					OnGUI_Sound();
					GuiManager.Instance.Paused = true;
				break;
			
				case MENU_SOUND2:
					OnGUI_PauseSound();
					GuiManager.Instance.Paused = true;
				break;
			
				//causes the game over screen to play the music
				case GAME_OVER:
					GuiManager.Instance.audio.clip = GuiManager.Instance.GameOverSFX;
					GuiManager.Instance.audio.loop = true;
					GuiManager.Instance.Paused = true;
					
					SoundVolume = 0.0f;
					
						if(!(MusicPlay))
						{
							audio.Play();
							audio.volume = GuiManager.Instance.MusicVolume;
							MusicPlay = true;
						}
					
					OnGUI_GameOver();
				break;
			
				case CONTROLS:
					GuiManager.Instance.Paused = true;
					OnGUI_Controls();
				break;
			
				case MENU_DIFFICULTY:
					OnGUI_DifficultyMenu();
					GuiManager.Instance.Paused = true;
				break;
		}
	}
	
	/// <summary>
	/// Allows at most one transition per frame. The early returns stop a Return that has just
	/// paused from also reaching the pause branch and resuming in the same frame. The main menu
	/// reacts on key release, gameplay and pause on key press, and P only pauses.
	/// </summary>
	void Update()
	{
		if (iMenuState == MENU_MAINMENU)
		{
			if (Input.GetKeyUp(KeyCode.Return))
			{
				iMenuState = MENU_DIFFICULTY;
			}
			
			return;
		}
		
		if (iMenuState == MENU_GAMEPLAY)
		{
			if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.P))
			{
				iMenuState = MENU_PAUSE;
			}
			
			return;
		}
		
		if (iMenuState == MENU_PAUSE)
		{
			if (Input.GetKeyDown(KeyCode.Return))
			{
				iMenuState = MENU_GAMEPLAY;
			}
			
			return;
		}
	
	}
	
	protected void OnGUI_MainMenu()
	{
		// Draws three layers in order: a black fill, the background cropped into a square the
		// height of the screen, then the whole background stretched full screen over both.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTexture(new Rect(0, 0, Screen.height, Screen.height), bmpBackground, ScaleMode.ScaleAndCrop);
		GUI.DrawTextureWithTexCoords(new Rect( 0, 0, Screen.width, Screen.height ), bmpBackground, rectBgTextureCoords );

		GUI.Box(rectMainBox, gcMainBox);
		// FlexibleSpace before and after the vertical group, and at its top and bottom, centres
		// the controls within the box. Every menu below uses this pattern, and each Begin call
		// needs its matching End.
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		GUILayout.Label("Citadel of Hope",GUI.skin.GetStyle("Header"));
		GUILayout.Label("Ravenous Gardens",GUI.skin.GetStyle("Header"));
		GUI.skin = myGuiSkin;
	
		if(GUILayout.Button("Start"))
		{
			print("Stop pushing my buttons");
			iMenuState = MENU_DIFFICULTY;
		}
		
		if(GUILayout.Button("Options"))
		{
			iMenuState = MENU_OPTIONS;
		}
		
		if(GUILayout.Button("Credits"))
		{
			print("Stop pushing my buttons");
			iMenuState = MENU_CREDITS;
		}
		
		if(GUILayout.Button("Controls"))
		{
			iMenuState = CONTROLS;
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
		
		 if (Input.GetKeyUp(KeyCode.Return))
			{
				iMenuState = MENU_GAMEPLAY;
			}
		
				// Draws a square button, a tenth of the screen width, in the bottom-left corner 10
				// pixels in; at 1280x720 it is 128 square at (10, 582). It uses the skin's
				// "GuruButton" style and opens an external page in the browser.
				if (GUI.Button(new Rect(10,(Screen.height-(Screen.width/10)-10),(Screen.width/10),(Screen.width/10)), "", GUI.skin.GetStyle("GuruButton")))
			{
				Application.OpenURL("http://studio-site.example");
			}
	}
	
//the pause menu that appears when you press return to go back to the gameplay
	protected void OnGUI_PauseMenu()
	{
		gcMainBox.text = "Paused";
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();


		if(GUILayout.Button("Resume"))
		{
			print("resume pressed");
			Paused = false;
			iMenuState = MENU_GAMEPLAY;
		}
		
		if(GUILayout.Button("Sound"))
		{
			iMenuState = MENU_SOUND2;
		}
		
		// Sets the main-menu state and reloads the first scene in the build.
		if(GUILayout.Button("Reset Game"))
		{
			iMenuState = MENU_MAINMENU;
			Application.LoadLevel(0);
		}


		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
		
		
	}
	
	protected void OnGUI_OptionsMenu()
	{
		gcMainBox.text = "Options";
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Pause);
		
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		// The sliders read through Instance and write to this object's fields, which are the same
		// object when only one GuiManager exists. Each slider returns its new value within 0 to 2
		// every call.
		SoundVolume = GUILayout.HorizontalSlider(GuiManager.Instance.SoundVolume, 0.0f, 2.0f);
		GUILayout.Label("Sound Volume");
		
		MusicVolume = GUILayout.HorizontalSlider(GuiManager.Instance.MusicVolume, 0.0f, 2.0f);
		GUILayout.Label("Music Volume");
		
		if(GUILayout.Button("Return"))
		{
			iMenuState = MENU_MAINMENU;
		}

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	protected void OnGUI_Credits()
	{
		gcMainBox.text = string.Empty;
		GUI.skin = myGuiSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();

		GUILayout.Label(" Citadel of Desire Credits",GUI.skin.GetStyle("Header"));
		GUILayout.FlexibleSpace();
		
		GUILayout.Label("Created, Modeled and Composed By Dana");
		GUILayout.FlexibleSpace();
		GUILayout.Label("Title picture by: Sam Rivera");
		GUILayout.Label("Produced by: Alex Morgan");
		GUILayout.Label("Tested by, Jordan Blake, Casey Reed, Taylor Quinn, Riley Brooks, Morgan Hale, Jamie Frost, Avery Lane, Drew Parker, Robin Shaw and Sam Rivera");
	
		GUILayout.FlexibleSpace();
		if(GUILayout.Button("Return"))
		{
			print("Stop pushing my buttons");
			iMenuState = MENU_MAINMENU;
		}
		GUILayout.EndArea();
		
	}
	
	//this is what is displayed whe you win the game
	protected void OnGUI_EndGame_A()
	{
		gcMainBox.text = "YourWinner";
		GUI.skin = myGuiSkin;

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Victory);
		
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		if(GUILayout.Button("Return to start"))
		{
			Application.LoadLevel(0);
			iMenuState = MENU_MAINMENU;
		}

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
		
	}
	
	protected void OnGUI_Sound()
	{
		gcMainBox.text = string.Empty;
		GUI.skin = myGuiSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTextureWithTexCoords(new Rect( 0, 0, Screen.width, Screen.height ), bmpBackground, rectBgTextureCoords );
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();
		if(GUILayout.Button("Return"))
		{
	
			iMenuState = MENU_MAINMENU;
		}
		
		SoundVolume = GUILayout.HorizontalSlider(GuiManager.Instance.SoundVolume, 0.0f, 2.0f);
		GUILayout.Label("Sound Volume");
		
		MusicVolume = GUILayout.HorizontalSlider(GuiManager.Instance.MusicVolume, 0.0f, 0.25f);
		GUILayout.Label("Music Volume");

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	protected void OnGUI_PauseSound()
	{
		gcMainBox.text = string.Empty;
		GUI.skin = myGuiSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTextureWithTexCoords(new Rect( 0, 0, Screen.width, Screen.height ), bmpBackground, rectBgTextureCoords );
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();
		if(GUILayout.Button("Return"))
		{
	
			// Goes back to gameplay rather than the main menu, because this screen is reached from
			// the pause menu.
			iMenuState = MENU_GAMEPLAY;
		}
		
		SoundVolume = GUILayout.HorizontalSlider(GuiManager.Instance.SoundVolume, 0.0f, 4.0f);
		GUILayout.Label("Sound Volume");
		
		MusicVolume = GUILayout.HorizontalSlider(GuiManager.Instance.MusicVolume, 0.0f, 0.5f);
		GUILayout.Label("Music Volume");

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	protected void OnGUI_GameOver()
	{
		GUI.skin = myGuiSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), GameOver);
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		GUILayout.Label("Game Over",GUI.skin.GetStyle("Header"));
		
		if(GUILayout.Button("Return to main menu"))
		{
			Application.LoadLevel(0);
			iMenuState = MENU_MAINMENU;
		}

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	//the main controls layout screen
	protected void OnGUI_Controls()
	{
		gcMainBox.text = "Controls";
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Pause);
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		GUILayout.Label("WASD or arrow keys to move");
		
		GUILayout.FlexibleSpace();
		
		GUILayout.Label("Z or Space bar to attack");
		
		if(GUILayout.Button("Return"))
		{
			print("Stop pushing my buttons");
			iMenuState = MENU_MAINMENU;
		}

		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	protected void OnGUI_DifficultyMenu()
	{
		gcMainBox.text = "Select Difficulty";
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bmpBlack);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Pause);
		GUI.Box(rectMainBox, gcMainBox);
		GUILayout.BeginArea(rectMainBox);

		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		// Each button sets all eight difficulty values and goes straight to gameplay. From Squire
		// to Battlesaint, damage, leaf speed, leaf count and acorn lifetime rise, while bulb spawn
		// and both windup thresholds fall; for example, AphidDamageAlter goes 5, 10, 20, 34.
		if(GUILayout.Button("Squire"))
		{
			//this sets all the modifiers that alter the difficulty based on the button that is selected
			BulbSpawnThreshold = 8.0f;
			AphidDamageAlter = 5;
			AphidWindupThreshold = 2.0f;
			LeafSpeed = 0.2f;
			LeafCountMaxAlter = 2;
			LeafDamageAlter = 5;
			iMenuState = MENU_GAMEPLAY;
			AcornLifeTime = 10.0f;
			TreantWindupThreshold = 3.0f;
		}
		
		if(GUILayout.Button("Knight"))
		{
			BulbSpawnThreshold = 6.0f;
			AphidDamageAlter = 10;
			AphidWindupThreshold = 1.0f;
			LeafSpeed = 0.3f;
			LeafCountMaxAlter = 3;
			LeafDamageAlter = 10;
			iMenuState = MENU_GAMEPLAY;
			AcornLifeTime = 15.0f;
			TreantWindupThreshold = 2.5f;
		}
		
		if(GUILayout.Button("Paladin"))
		{
			BulbSpawnThreshold = 5.0f;
			AphidDamageAlter = 20;
			AphidWindupThreshold = 0.5f;
			LeafSpeed = 0.4f;
			LeafCountMaxAlter = 4;
			LeafDamageAlter = 20;
			iMenuState = MENU_GAMEPLAY;
			AcornLifeTime = 25.0f;
			TreantWindupThreshold = 2.0f;
		}
		
		if(GUILayout.Button("Battlesaint"))
		{
			BulbSpawnThreshold = 4.0f;
			AphidDamageAlter = 34;
			AphidWindupThreshold = 0.15f;
			LeafSpeed = 0.5f;
			LeafCountMaxAlter = 5;
			LeafDamageAlter = 34;
			iMenuState = MENU_GAMEPLAY;
			AcornLifeTime = 40.0f;
			TreantWindupThreshold = 1.5f;
		}

		
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
	
	/// <summary>
	/// Plays this object's AudioSource and spawns the "FireBurst" resource at the world point
	/// behind the screen centre on the main camera's near plane, using this object's rotation.
	/// </summary>
	void GuiExplode()
	{
		Vector3 vFrontOfCamera = Camera.main.ScreenToWorldPoint(new Vector3((Screen.width / 2), (Screen.height / 2), Camera.main.nearClipPlane));
					
		audio.Play();
		Instantiate(Resources.Load("FireBurst"), vFrontOfCamera, transform.rotation);
	}
	
	/// <summary>
	/// Builds a 1x1 ARGB32 texture without mipmaps holding one colour. Apply uploads the set pixel
	/// so drawing shows it; GUI.DrawTexture stretches it to any rectangle.
	/// </summary>
	public static Texture2D CreateTexture( Color myColor )
    {
        Texture2D texture = new Texture2D( 1, 1, TextureFormat.ARGB32, false );
       
        texture.wrapMode = TextureWrapMode.Repeat;
       
        texture.SetPixel( 0, 0, myColor );
        texture.Apply();
       
        return texture;
    }
}
