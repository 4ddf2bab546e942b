/*
 * Draws the menu screens with immediate-mode GUI: a main menu with music, sound, mission and help
 * buttons, a help screen, a mission selector and an Escape-triggered quit dialog. Boolean flags
 * pick the screen, and clicks in OnGUI flip them. Start sets the first screen from the loaded
 * scene index, loads the textures from Resources and computes the button rects from the screen
 * size, so OnGUI only reads those fields. Choices persist in PlayerPrefs, and starting a mission
 * loads scene i + 1.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MainMenuUI : MonoBehaviour {
	
	private string deviceName;
	private bool isMainMenu;
	private bool isGamePlay = false;
	private bool  isPause = false;
	private bool isMainMenuHelp = false;
	private bool isMissionSelection;

	
	[System.NonSerialized]
	public static bool isSoundOff;
	private bool isQuit = false;
	private Texture2D mainMenuBG;
	private Texture2D mainMenuBtnBG;
    private Texture texQuit;

	//Texture
	private Texture missionBtn;
	private Texture helpBtn;
	private Texture helpText;
	private Texture okBtn;
	private Texture mission1BG;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture nextDisBtn;
	private Texture backBtn;
	private Texture lockText;
	private Texture backText;
	private Texture startDisBtn;

	private Texture musicOnText;
	private Texture musicOffText;
	private Texture soundFxOnText;
	private Texture soundFxOffText;
    private Texture texTryme;



	public GUISkin mySkin;
	

	private Texture[] MissionsThumbs = new Texture[5];

	private int scrollVal = 0;
	
	private int mainDialogX;
	private int mainDialogY;
	private int mainDialogWidth;
	private int mainDialogheight;

	private int mainButtonX;
	private int mainButtonY;
	private int mainButtonWidth;
	private int mainButtonHeight;

	private int helpImageX;
	private int helpImageY;
	private int helpImageWidth;
	private int helpImageHeight;
	private int startButtonX;
	private int startButtonY;
	private int startButtonWidth;
	private int startButtonHeight;
	private int arrowButtonX;
	private int arrowButtonY;
	private int arrowButtonWidth;
	private int arrowButtonHeight;

    /// <summary>
    /// Set once when the component is constructed and used only by the quit dialog, whose rects
    /// scale from these values rather than the live Screen size.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;

	
	/// <summary>
	/// Mission page index; the arrow buttons clamp it to 0..4, so leve1s needs at least five
	/// entries for leve1s[i] to be valid.
	/// </summary>
	public int i = 0;
    public Texture[] leve1s;
    AudioSource[] allAudioSources;

    public GameObject musicOff;
	public bool isAdHZAp = true;

	public Share shareClass;
    
    private Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
    private bool istexTryMe = true;

    [NonSerialized]
	public static AndroidJavaClass pluginClass;
	[NonSerialized]
	public static AndroidJavaObject jObject;

    
    public HZInterstitialAd SHZInterstitialAd;

	void Awake()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
	}

	void Start () {
		// The AdMob and InMobi calls run only on Android, so jObject stays null on other platforms
		// and the later hideInMobi calls on the Start button are made on Android only.
		if(Application.platform == RuntimePlatform.Android)
		{
			pluginClass = new AndroidJavaClass("com.drasadex.TankMission.Plugins");
			jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
			jObject.Call("initializeAdMob","YOUR_ADMOB_ID");
			jObject.Call("initializeInMobi","YOUR_INMOBI_ID");
			jObject.Call("showAdMob");
		}
		// For a scene index other than 0 or 1 every screen flag stays false, so OnGUI draws only
		// the background unless Escape opens the quit dialog.
		if(Application.loadedLevel == 0)
		{
			// MAINMENU STATE
			isMainMenu = true;
			isGamePlay = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if(Application.loadedLevel == 1)
		{
			// GAMEPLAY STATE
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		
		LoadMyResources();
		// At 1280x720 the dialog is 640x360 at (320, 360), filling the bottom half; buttons are
		// (int)(640 / 2.5) = 256 by 128, at x = (int)(320 + 320 - 256 / 1.7) = 489 and y = 360 +
		// 64 = 424.
		mainDialogWidth= Screen.width / 2;
		mainDialogheight= Screen.height / 2;
		mainDialogX = (Screen.width / 2) - (mainDialogWidth /2);
		mainDialogY = Screen.height - mainDialogheight;
		
		mainButtonWidth = (int) (mainDialogWidth / 2.5);
		mainButtonHeight = mainButtonWidth/2;
		mainButtonX = (int) (mainDialogX + (((mainDialogWidth/2)-(mainButtonWidth/1.7f))));
		mainButtonY = mainDialogY + mainButtonHeight/2;
		
		// At 1280x720 the help image is 984x553 (truncated) at x = (int)(640 - 984 / 1.7) = 61 and
		// y = (int)(360 - 553 / 1.8) = 52, slightly left of and above centre.
		helpImageWidth = (int) (Screen.width / 1.3);
		helpImageHeight = (int) (Screen.height / 1.3);
		helpImageX = (int) ((Screen.width/2) - helpImageWidth/1.7f);
		helpImageY = (int) ((Screen.height/2) - helpImageHeight/1.8f);	
		
		// Continuing the example, the start button is 246 by 79, centred on the image at x = 61 +
		// 492 - 123 = 430 and y = (int)(52 + 553 - 94.8) = 510.
		startButtonWidth = helpImageWidth / 4;
		startButtonHeight = helpImageHeight / 7;
		startButtonX = helpImageX + (helpImageWidth/2) - (startButtonWidth/2);
		startButtonY = (int) (helpImageY + helpImageHeight - (startButtonHeight * 1.2f));
		
		// The arrows come out 153 by 368, and with integer division y = 52 + 276 - 184 = 144,
		// centring them on the image vertically.
		arrowButtonWidth = (int) (startButtonWidth / 1.6);
		arrowButtonHeight = (int) (helpImageHeight / 1.5);
		arrowButtonX = 0;
		arrowButtonY = (int) (helpImageY+helpImageHeight/2) - arrowButtonHeight/2;
		if(Application.platform != RuntimePlatform.Android)
		{
			ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
			ChartBoostAndroid.onStart();
			ChartBoostAndroid.showInterstitial(null);

		}

	}
	
	
	void Update () {
		// While isQuit is true OnGUI draws the quit dialog in place of every other screen; a
		// second press returns to whichever screen flag is still set.
		if (Input.GetKeyDown(KeyCode.Escape)) 
			isQuit = !isQuit;
				
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainMenuBG);

		if(!isQuit)
		{
			if(isMainMenu)
			{
				Rect r = new Rect(mainDialogX,mainDialogY,mainDialogWidth,mainDialogheight);

				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainMenuBG);

				GUI.DrawTexture(new Rect(mainDialogX, mainDialogY, mainDialogWidth, mainDialogheight), mainMenuBtnBG);

                // A stored "True" flips to "False" and activates musicOff; any other value, a
                // missing key included, flips to "True" and deactivates it. The texture drawn
                // underneath is chosen from the same stored value.
                string musicStatus = PlayerPrefs.GetString("Music On");
                if (musicStatus == "True")
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.03f, Screen.height * 0.12f, Screen.height * 0.12f), musicOffText);
                else
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.03f, Screen.height * 0.12f, Screen.height * 0.12f), musicOnText);
                // Each menu button is a texture drawn first, then an empty-label button on the
                // same rect with customStyles[0] that catches the click.
                if (GUI.Button(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.03f, Screen.height * 0.12f, Screen.height * 0.12f), "", mySkin.customStyles[0]))
                {

                    print("musicStatus" + musicStatus);
                    if (musicStatus == "True")
                    {

                        PlayerPrefs.SetString("Music On", "False");
                        musicOff.SetActive(true);
                    }
                    else{

                        PlayerPrefs.SetString("Music On", "True");
                        musicOff.SetActive(false);
                    }
                }

                string status = PlayerPrefs.GetString("Sound Status");
                if (status == "True")
                {


                    GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.21f, Screen.height * 0.12f, Screen.height * 0.12f), soundFxOffText);
                }
                else
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.21f, Screen.height * 0.12f, Screen.height * 0.12f), soundFxOnText);
                if (GUI.Button(new Rect(Screen.width - Screen.width * 0.1f, Screen.height * 0.21f, Screen.height * 0.12f, Screen.height * 0.12f), "", mySkin.customStyles[0]))
                {
                    if (status == "True")
                    { PlayerPrefs.SetString("Sound Status", "False"); }
                    else
                        PlayerPrefs.SetString("Sound Status", "True");
					isSoundOff = true;
                }

				GUI.DrawTexture(new Rect(mainButtonX, mainButtonY - (mainButtonHeight * 0.2f), mainButtonWidth, mainButtonHeight), missionBtn);
				if(GUI.Button(new Rect(mainButtonX, mainButtonY - (mainButtonHeight*0.2f), mainButtonWidth, mainButtonHeight), "", mySkin.customStyles[0]))
				{
					if(isAdHZAp)
						isAdHZAp = false;
					
					isMissionSelection = true;
					isMainMenu = false;
				}
				GUI.DrawTexture(new Rect(mainButtonX, mainButtonY + (mainButtonHeight*0.7f), mainButtonWidth, mainButtonHeight), helpBtn);
				if(GUI.Button(new Rect(mainButtonX, mainButtonY +(mainButtonHeight*0.7f), mainButtonWidth, mainButtonHeight), "", mySkin.customStyles[0]))
				{
					isMainMenuHelp = true;
					isMissionSelection = false;
					isMainMenu = false;
				}

                if(istexTryMe)
                    GUI.DrawTexture(new Rect(0, 0, Screen.height * 0.256f, Screen.height * 0.256f), texTryme);


                // Input.mousePosition has its origin at the bottom left, so rectTryMe's y range is the
                // top of the screen: it covers the top-left corner where the Try Me texture is drawn.
                if (rectTryMe.Contains(Input.mousePosition) && Input.GetMouseButton(0) && istexTryMe)
                {
                    // Pressing inside the rect shows the interstitial once and hides the texture;
                    // istexTryMe stays false while the button is held there and comes back on
                    // release or on leaving the rect, so one press shows one ad.
                    istexTryMe = false;
                    HZInterstitialAd.show("default");
                    
                }
                else if (!(rectTryMe.Contains(Input.mousePosition) && Input.GetMouseButton(0)))
                    istexTryMe = true;
            }
			// MAIN MENU HELP SCREEN
			if(isMainMenuHelp)
			{

				print("Help ---");
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainMenuBG);
				GUI.DrawTexture(new Rect(0, 0, helpImageWidth * 1.3f, helpImageHeight * 1.3f),helpText);   

				if(Input.anyKeyDown)
				{
					isMainMenuHelp = false;
					isMainMenu = true;
				}
				
			}

			
			// MISSION SELECTION SCREEN
			
			if(isMissionSelection)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainMenuBG);
				GUI.DrawTexture(new Rect(0, 0, (startButtonWidth/1.4f), startButtonHeight/1.3f), backText);
				if(GUI.Button(new Rect(0, 0, startButtonWidth, startButtonHeight), "",mySkin.customStyles[0]))
				{
					isMainMenuHelp = false;
					isMissionSelection = false;
					isMainMenu = true;
				}

				// Until EndGroup, rects are offset right by Screen.width / 15, so the image, lock
				// and start rects are relative to that shift, while the back button and arrows
				// outside the group use screen coordinates.
				GUI.BeginGroup(new Rect(Screen.width / 15,0,Screen.width,Screen.height));

				GUI.DrawTexture(new Rect(helpImageX, helpImageY, helpImageWidth, helpImageHeight), instructionBG);
				GUI.DrawTexture(new Rect(helpImageX, helpImageY, helpImageWidth, helpImageHeight),leve1s[i]);
				// Page 1 is unlocked only when LevelSel is 2; otherwise the lock overlay is drawn
				// and its Start click does nothing. Pages 2 to 4 show only the disabled start
				// texture, with no button.
				int value = PlayerPrefs.GetInt("LevelSel");
				if(i==1 && value != 2)
					GUI.DrawTexture(new Rect(startButtonX+startButtonHeight/2,
				                         arrowButtonY+startButtonHeight/0.7f,
				                         (startButtonWidth/2),
				                         startButtonHeight*1.4f),
				        			 lockText);
				if(i == 0 || i == 1)
				{
					GUI.DrawTexture(new Rect(startButtonX, startButtonY, startButtonWidth, startButtonHeight), startBtn);
					if(GUI.Button(new Rect(startButtonX, startButtonY, startButtonWidth, startButtonHeight), "", mySkin.customStyles[0])){
						if(i==0)	{

							if(Application.platform == RuntimePlatform.Android)
								jObject.Call("hideInMobi");
							// StartCoroutine runs Load up to its first yield at once, so the
							// activity indicator starts before LoadLevel; page 0 loads scene 1 and
							// page 1 loads scene 2.
							StartCoroutine(Load());
							Application.LoadLevel(i+1);
						}
						else if(i==1 && value == 2)
						{
							if(Application.platform == RuntimePlatform.Android)
								jObject.Call("hideInMobi");
							StartCoroutine(Load());
							Application.LoadLevel(i+1);
						}
					}
				}else{
					GUI.DrawTexture(new Rect(startButtonX, startButtonY, startButtonWidth, startButtonHeight), 
						startDisBtn);
				}
				GUI.EndGroup();

				GUI.DrawTexture(new Rect(0, arrowButtonY, arrowButtonWidth, arrowButtonHeight), backBtn);
				if(GUI.Button(new Rect(0, arrowButtonY, arrowButtonWidth, arrowButtonHeight), "", mySkin.customStyles[0]))
				{

					i--;
					if(i<=0) i = 0;
				}

				GUI.DrawTexture(new Rect(Screen.width - arrowButtonWidth, arrowButtonY, arrowButtonWidth, arrowButtonHeight), nextDisBtn);
				
				if(GUI.Button(new Rect(Screen.width - arrowButtonWidth, arrowButtonY, arrowButtonWidth, arrowButtonHeight), "", mySkin.customStyles[0]))
				{
					i++;
					if(i>=4) i = 4;
				}
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), mainMenuBG);
            GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.30f, SW * 0.50f, SH * 0.421f), texQuit);

                // The left button quits the application and the right one closes the dialog; both
                // are unstyled with empty labels over the texQuit image.
                if (GUI.Button(new Rect(SW*0.269f, (SH*0.33f) + (SH*0.28f), SH*0.15f, SH*0.08f), ""))
                    Application.Quit();
                if (GUI.Button(new Rect(SW * 0.65f, (SH * 0.33f) + (SH * 0.28f), SH * 0.15f, SH * 0.08f), ""))
                    isQuit = false;
		}
	}

	
	void LoadMyResources()
	{
		mainMenuBG = (Texture2D) Resources.Load("splash",typeof(Texture2D));
		mainMenuBtnBG = (Texture2D) Resources.Load("buttonsBg",typeof(Texture2D));
		missionBtn = (Texture) Resources.Load("missionBtn",typeof(Texture));
		helpBtn = (Texture) Resources.Load("helpBtn",typeof(Texture));
		helpText = (Texture) Resources.Load("HelpScreen",typeof(Texture));
		okBtn = (Texture) Resources.Load("okBtn",typeof(Texture));
		mission1BG = (Texture) Resources.Load("mission1",typeof(Texture));
		startBtn = (Texture) Resources.Load("startBtn",typeof(Texture));
		instructionBG = (Texture) Resources.Load("instructionBG",typeof(Texture));	
		startDisBtn = (Texture) Resources.Load("startDisable",typeof(Texture));	
		nextDisBtn = (Texture) Resources.Load("arrow",typeof(Texture));
		backBtn = (Texture) Resources.Load("arrowBack",typeof(Texture));
		lockText = (Texture) Resources.Load("lock",typeof(Texture));
		
		backText = (Texture) Resources.Load("backBtn",typeof(Texture));
		
		musicOnText = (Texture) Resources.Load("musicOn",typeof(Texture));
		musicOffText = (Texture) Resources.Load("musicOff",typeof(Texture));
		soundFxOnText = (Texture) Resources.Load("soundOn",typeof(Texture));
		soundFxOffText = (Texture) Resources.Load("soundOff",typeof(Texture));
        texTryme = (Texture)Resources.Load("texTryme", typeof(Texture));
        texQuit = (Texture)Resources.Load("texQuit", typeof(Texture));

        for (int i=0; i<5; i++)
			MissionsThumbs[i] = (Texture) Resources.Load("mission"+(i+1),typeof(Texture));
		
		Debug.Log("Resources loaded " + mainMenuBG + " " + mainMenuBtnBG );
	}
	public IEnumerator Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    	Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	
	}
}
