/*
 * Keeps the match state of a mission scene and draws its immediate-mode GUI. Start resets the
 * static counters and flags, which outlive scene loads and are shared with other scripts such as
 * HealthBarScript. It then sets up the plugin on Android, loads textures and precomputes layout
 * rectangles from the screen size. OnGUI runs on every GUI event and draws the pause button, the
 * pause dialog with mission progress, and at most one end popup, chosen from kill counts or player
 * destruction. Each end popup saves XP once through GetPreferencesData, and its buttons reload the
 * scene or load scene 0 or 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GameControllerScript : MonoBehaviour
{
    /// <summary>
    /// Kill counters and flags are static so any script can update or read them without a
    /// reference; statics keep their values across Application.LoadLevel, which is why Start zeroes
    /// each one.
    /// </summary>
    [NonSerialized]
    public static int tankDestroyedCount = 0;
    [NonSerialized]
    public static int machineGunDestroyedCount = 0;
    [NonSerialized]
    public static int oilTankerDestroyedCount = 0;
    [NonSerialized]
    public static int cannonGunDestroyedCount = 0;
    [NonSerialized]
    public static int xpPoint = 0;
    [NonSerialized]
    public static int xpEarn = 0;
    [NonSerialized]
    public static bool isHealthFall = false;
    [NonSerialized]
    public static bool isRocketLanucherDestroyed = false;
    [NonSerialized]
    public static bool isgameLevelTwo = false;
    [NonSerialized]
    public static bool isPause = false;
    [NonSerialized]
    public static bool gameOver = false;
    /// <summary>
    /// Per-instance guard: the end popups run on every GUI event, so without it each call would add
    /// xpPoint to the saved total again. A scene reload creates a new instance, so it starts true
    /// again.
    /// </summary>
    bool isXpUnsaved = true;

    /// <summary>
    /// HealthBarScript copies maxHealth into its bar while isHealthFall is set; Start puts it back
    /// to 100.
    /// </summary>
    [NonSerialized]
    public static int maxHealth = 100;
    [NonSerialized]
    public static int cannonRocket = 40;
    public GUISkin guiSkin;

    public GUIStyle objectiveFont;
    public GUIStyle scoreStyle;
    public GUIStyle scoreFont;
    public GUIStyle statusFont;
    public GUIStyle missionStatusFont;
    public GUIStyle enemyDescriptionFont;
    public GUIStyle xpEarnFont;
    public GUIStyle resumeFont;
    Texture pauseBtn, pauseBG, blackFillTexture, pauseInfBG, meneTex, nextLevelTex, restartTex, popupTex;


    int btnpauseX, btnpauseY, btnpauseWidth, btnpauseHeight;


    int pauseDialogX, pauseDialogY, pauseDialogWidth, pauseDialogeHeight;

    int restartX, restartY, restartWidth, restartHeight;
    int MMX, MMY, MMWidth, MMHeight;
    int resumeX, resumeY, resumeWidth, resumeHeight;
    int labelX, labelY, labelWidth, labelHeight;

    int wonX, wonY, wonWidth, wonHeight;
    int titleX, titleY, titleWidth, titleHeight;
    int detailX, detailY, detailWidth, detailHeight;
    int earnedX, earnedY, earnedWidth, earnedHeight;
    int buttonX, buttonY, buttonWidth, buttonHeight;

    string messageString;

    public HZInterstitialAd SHZInterstitialAd;

    /// <summary>
    /// Set once the failure interstitial is requested, so it fires once per scene instance instead
    /// of on every GUI event.
    /// </summary>
    bool isAdsFire = false;

    /// <summary>
    /// True arms the interstitial for the next pause on non-Android platforms; it is cleared on the
    /// first paused GUI call and re-armed by Resume, so a pause shows at most one.
    /// </summary>
    bool isAdsFirePause = true;
    [NonSerialized]
    public static AndroidJavaClass pluginClassP;
    [NonSerialized]
    public static AndroidJavaObject jObjectP;

    void Start()
    {

        // After a restart the statics still hold the previous run's values; without this reset a
        // reloaded scene could open with gameOver set, or with counts that already meet a win
        // check and show the end popup at once.
        gameOver = false;
        isHealthFall = false;
        isRocketLanucherDestroyed = false;
        isgameLevelTwo = false;

        isPause = false;
        maxHealth = 100;

        tankDestroyedCount = 0;
        machineGunDestroyedCount = 0;
        cannonRocket = 40;

        oilTankerDestroyedCount = 0;
        cannonGunDestroyedCount = 0;
        xpPoint = 0;
        xpEarn = 0;
        // Cleared here as well because OnGUI picks the failure popup from this flag.
        EnemyBulletCollision.isPlayerDestroyed = false;

        if (Application.platform == RuntimePlatform.Android)
        {

            // Gets the plugin's singleton through its static instance method, passes an id to each
            // of its two initialize calls, then calls showAdMob.
            pluginClassP = new AndroidJavaClass("com.drasadex.TankMission.Plugins");
            jObjectP = pluginClassP.CallStatic<AndroidJavaObject>("instance");

            jObjectP.Call("initializeAdMob", "YOUR_ADMOB_ID");
            jObjectP.Call("initializeInMobi", "YOUR_INMOBI_APP_ID");
            jObjectP.Call("showAdMob");

        }


        LoadMyResources();

        // Square pause button a twelfth of the screen width, inset by half its size from the
        // top-right corner: at 1200 px wide it is 100 px, at x 1050, y 50.
        btnpauseWidth = Screen.width / 12;
        btnpauseHeight = btnpauseWidth;
        btnpauseX = Screen.width - btnpauseWidth - btnpauseWidth / 2;
        btnpauseY = btnpauseWidth / 2;

        // Pause dialog centred horizontally; with integer math at 1200x720 it is 444x327 at x 378,
        // y 81.
        pauseDialogWidth = (int)(Screen.width / 2.7f);
        pauseDialogeHeight = (int)(Screen.height / 2.2f);
        pauseDialogX = Screen.width / 2 - pauseDialogWidth / 2;
        pauseDialogY = pauseDialogeHeight / 4;

        // Restart, main-menu and resume hit areas stack downward, starting a quarter of the dialog
        // height below its top, each half the dialog wide and a quarter tall: at 1200x720 they are
        // 222x81 at x 489, y 162, 243 and 324.
        restartWidth = pauseDialogWidth / 2;
        restartHeight = pauseDialogeHeight / 4;
        restartX = Screen.width / 2 - restartWidth / 2;
        restartY = pauseDialogY + pauseDialogeHeight / 4;


        MMWidth = restartWidth;
        MMHeight = restartHeight;
        MMX = restartX;
        MMY = restartY + MMHeight;


        resumeWidth = restartWidth;
        resumeHeight = restartHeight;
        resumeX = restartX;
        resumeY = MMY + restartHeight;

        // The mission-status panel sits just under the dialog: at 1200x720 it is 600x225 at x 300,
        // y 81 + 327 + 27 = 435.
        labelWidth = Screen.width / 2;
        labelHeight = (int)(Screen.height / 3.2f);
        labelX = Screen.width / 2 - labelWidth / 2;
        labelY = pauseDialogY + pauseDialogeHeight + restartHeight / 3;

        // won select max diemasion..........................
        wonWidth = (int)(Screen.width / 1.7f);
        // End-popup grid: at 1200x720 the box is 705x360 at 248,180, the title row is 60 tall, and
        // each stat row is 282x36 starting at x 276, y 300.
        wonHeight = (int)(Screen.height / 2);
        wonX = Screen.width / 2 - wonWidth / 2;
        wonY = Screen.height / 2 - wonHeight / 2;
        titleWidth = wonWidth;
        titleHeight = wonHeight / 6;
        titleX = wonX;
        titleY = wonY;
        detailWidth = (int)(wonWidth / 2.5f);
        detailHeight = wonHeight / 10;
        detailX = wonX + detailWidth / 10;
        detailY = titleY + titleHeight + titleHeight;
        //..........................................XP Earned
        earnedWidth = wonWidth / 2;
        // The XP box starts at the popup's centre: at 1200x720 it is 352x180 at 600,360, and it is
        // shifted up and left when drawn.
        earnedHeight = wonHeight / 2;
        earnedX = wonX + titleWidth / 2;
        earnedY = wonY + wonHeight / 2;

        buttonWidth = (int)(wonWidth / 3.5f);
        buttonHeight = wonHeight / 8;
        buttonX = wonX + buttonWidth / 2;
        buttonY = wonY + wonHeight + buttonHeight / 2;
    }



    /// <summary>
    /// Unity calls OnGUI several times per frame, once per GUI event, so every drawing step repeats
    /// and any one-time action here needs its own flag. GUI controls draw in call order, so later
    /// calls sit on top of earlier ones.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = guiSkin;
        // Font sizes of custom styles 2 to 8 follow screen height with integer division: at 720 px
        // tall they are 36, 31, 28, 18, 24, 26 and 20.
        guiSkin.customStyles[2].fontSize = Screen.height / 20;
        guiSkin.customStyles[3].fontSize = Screen.height / 23;
        guiSkin.customStyles[4].fontSize = Screen.height / 25;
        guiSkin.customStyles[5].fontSize = Screen.height / 40;
        guiSkin.customStyles[6].fontSize = Screen.height / 30;
        guiSkin.customStyles[7].fontSize = Screen.height / 27;
        guiSkin.customStyles[8].fontSize = Screen.height / 35;
        // The pause button shows only during live play; the icon is drawn first, then a label-less
        // button on the same rectangle takes the click.
        if (!isPause && !EnemyBulletCollision.isPlayerDestroyed && !gameOver)
        {

            GUI.DrawTexture(new Rect(btnpauseX, btnpauseY, btnpauseWidth, btnpauseHeight), pauseBtn);
            if (GUI.Button(new Rect(btnpauseX, btnpauseY, btnpauseWidth, btnpauseHeight), string.Empty, guiSkin.customStyles[0]))
                isPause = true;

        }

        if (isPause)
        {
            // The flag is cleared even on Android, where no interstitial is requested, so this
            // check runs once per pause.
            if (isAdsFirePause)
            {
                if (Application.platform != RuntimePlatform.Android)
                    HZInterstitialAd.show("default");
                isAdsFirePause = false;
            }

            // The full-screen fill is drawn first so the dialog and panel lie above it.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackFillTexture);

            GUI.DrawTexture(new Rect(pauseDialogX, pauseDialogY, pauseDialogWidth, pauseDialogeHeight), pauseBG);
            GUI.DrawTexture(new Rect(labelX, labelY, labelWidth, labelHeight), pauseInfBG);

            if (GUI.Button(new Rect(resumeX, resumeY, resumeWidth, resumeHeight), string.Empty, guiSkin.customStyles[0]))
            {
                isPause = false;
                isAdsFirePause = true;

            }

            // GunScript.isDroneActive is static and this Start does not reset it, so restart
            // clears it before reloading. The Load coroutine only starts the device activity
            // indicator; LoadLevel then reloads the current scene, whose Start resets the counters
            // and flags.
            if (GUI.Button(new Rect(restartX, restartY, restartWidth, restartHeight), string.Empty, guiSkin.customStyles[0]))
            {
                isPause = false;
                GunScript.isDroneActive = false;
                StartCoroutine(Load());
                Application.LoadLevel(Application.loadedLevel);
            }

            if (GUI.Button(new Rect(MMX, MMY, MMWidth, MMHeight), string.Empty, guiSkin.customStyles[0]))
            {
                isPause = false;

                StartCoroutine(Load());
                Application.LoadLevel(0);
            }
            // The targets shown here, 9 tanks and 2 machine guns in scene 1 and 20 and 7 in scene
            // 2, match the win checks below; other scene indices show no status text.
            string pauseMission;

            if (Application.loadedLevel == 1)
            {
                pauseMission = " Mission Status: \n\n" + "  Destroy the enemy tanks  " + "(" + GameControllerScript.tankDestroyedCount + " / 9)\n" +
                    "  Destroy the machine guns  " + "(" + GameControllerScript.machineGunDestroyedCount + " / 2)\n";
                GUI.Label(new Rect(labelX + labelWidth / 18, labelY + labelHeight / 16, labelWidth, labelHeight), pauseMission, guiSkin.customStyles[2]);

            }
            else if (Application.loadedLevel == 2)
            {
                pauseMission = " Mission Status: \n\n" + "  Destroy the enemy tanks  " + "(" + GameControllerScript.tankDestroyedCount + " / 20)\n" +
                    "  Destroy the machine guns  " + "(" + GameControllerScript.machineGunDestroyedCount + " / 7)\n";


                GUI.Label(new Rect(labelX + labelWidth / 18, labelY + labelHeight / 16, labelWidth, labelHeight), pauseMission, guiSkin.customStyles[2]);

            }


        }//end ispause if block


        // Won once both targets are reached; a count past a target still wins and keeps the popup.
        if (GameControllerScript.machineGunDestroyedCount >= 2
         && GameControllerScript.tankDestroyedCount >= 9
         && Application.loadedLevel == 1)
        {

            // This block runs on every GUI call while the counts stay met, so the flag writes and
            // the LevelSel save repeat; gameOver hides the pause button here and the health bar in
            // HealthBarScript.
            GameControllerScript.gameOver = true;
            // Winning mission 1 unlocks mission 2 in the main menu.
            PlayerPrefs.SetInt("LevelSel", 2);
            // Clearing isPause stops the pause dialog from drawing under the popup from the next
            // GUI call on.
            GameControllerScript.isPause = false;
            if (isXpUnsaved)
                GetPreferencesData();

            // The popup background uses screen fractions, not the won rectangles from Start: at
            // 1200x720 it covers 240,144 to 960,540.
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);


            GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", guiSkin.customStyles[3]);
            GUI.Label(new Rect(titleX, titleY + titleHeight / 1.2f, titleWidth, titleHeight), "Mission Completed ", guiSkin.customStyles[4]);



            // Five stat rows step down by detailHeight, with names in the left column and values
            // one detailWidth to the right; the rocket launcher row shows 1 or 0 from its flag.
            GUI.Label(new Rect(detailX, detailY, detailWidth, detailHeight), "Enemy Tanks", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY, detailWidth, detailHeight), GameControllerScript.tankDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight, detailWidth, detailHeight), "Machine Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight, detailWidth, detailHeight), GameControllerScript.machineGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 2, detailWidth, detailHeight), "RocketLanucher", guiSkin.customStyles[5]);
            if (GameControllerScript.isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "1", guiSkin.customStyles[6]);
            else
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "0", guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 3, detailWidth, detailHeight), "Cannon Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 3, detailWidth, detailHeight), GameControllerScript.cannonGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 4, detailWidth, detailHeight), "Oil Container", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 4, detailWidth, detailHeight), GameControllerScript.oilTankerDestroyedCount.ToString(), guiSkin.customStyles[6]);

            // The heading is offset up and left from the earned box, while the value sits on the
            // stat grid 2.6 rows down in the right column: at 1200x720 that is x 558, y 393.6.
            GUI.Label(new Rect(earnedX - earnedWidth / 8, earnedY - earnedHeight / 2.5f, earnedWidth, earnedHeight), "XP Earned:", guiSkin.customStyles[3]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2.6f, detailWidth / 1.2f, detailHeight), GameControllerScript.xpEarn.ToString(), guiSkin.customStyles[7]);


            if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), meneTex, guiSkin.customStyles[9]))
                Application.LoadLevel(0);

            // Next level shows an interstitial, stores LevelSel 2 again and loads scene 2
            // directly.
            if (GUI.Button(new Rect(Screen.width * 0.51f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), nextLevelTex, guiSkin.customStyles[9]))
            {
                HZInterstitialAd.show("default");
                PlayerPrefs.SetInt("LevelSel", 2);
                Application.LoadLevel(2);
            }
        }

        else if (GameControllerScript.machineGunDestroyedCount >= 7
         && GameControllerScript.tankDestroyedCount >= 20)
        {
            // There is no scene check here. In scene 1, counts of 20 and 7 also meet 9 and 2, so
            // the branch above takes them; any other scene ends here. This popup stores no
            // LevelSel and has only the menu button.
            GameControllerScript.gameOver = true;
            print("Level Complete");
            GameControllerScript.isPause = false;
            if (isXpUnsaved)
                GetPreferencesData();

            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);


            GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", guiSkin.customStyles[3]);
            GUI.Label(new Rect(titleX, titleY + titleHeight / 1.2f, titleWidth, titleHeight), "Mission Completed ", guiSkin.customStyles[4]);



            GUI.Label(new Rect(detailX, detailY, detailWidth, detailHeight), "Enemy Tanks", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY, detailWidth, detailHeight), GameControllerScript.tankDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight, detailWidth, detailHeight), "Machine Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight, detailWidth, detailHeight), GameControllerScript.machineGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 2, detailWidth, detailHeight), "RocketLanucher", guiSkin.customStyles[5]);
            if (GameControllerScript.isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "1", guiSkin.customStyles[6]);
            else
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "0", guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 3, detailWidth, detailHeight), "Cannon Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 3, detailWidth, detailHeight), GameControllerScript.cannonGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 4, detailWidth, detailHeight), "Oil Container", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 4, detailWidth, detailHeight), GameControllerScript.oilTankerDestroyedCount.ToString(), guiSkin.customStyles[6]);

            GUI.Label(new Rect(earnedX - earnedWidth / 8, earnedY - earnedHeight / 2.5f, earnedWidth, earnedHeight), "XP Earned:", guiSkin.customStyles[3]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2.6f, detailWidth / 1.2f, detailHeight), GameControllerScript.xpEarn.ToString(), guiSkin.customStyles[7]);
            
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), meneTex, guiSkin.customStyles[9]))
                Application.LoadLevel(0);
        }

        else if (EnemyBulletCollision.isPlayerDestroyed)
        {
            // Reached only when neither win check holds, so a win in the same GUI call takes
            // priority over destruction. gameOver stays false; the pause button and health bar are
            // hidden by isPlayerDestroyed instead.
            print("Player destroyed");

            GameControllerScript.isPause = false;
            if (isXpUnsaved)
                GetPreferencesData();

            // The interstitial SDK is initialised and shown once per scene instance; isAdsFire
            // blocks repeats on later GUI calls.
            if (!isAdsFire)
            {
                ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");

                ChartBoostAndroid.onStart();

                ChartBoostAndroid.showInterstitial(null);
                isAdsFire = true;
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);


            GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", guiSkin.customStyles[3]);
            GUI.Label(new Rect(titleX, titleY + titleHeight / 1.2f, titleWidth, titleHeight), "Mission Failed ", guiSkin.customStyles[4]);



            GUI.Label(new Rect(detailX, detailY, detailWidth, detailHeight), "Enemy Tanks", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY, detailWidth, detailHeight), GameControllerScript.tankDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight, detailWidth, detailHeight), "Machine Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight, detailWidth, detailHeight), GameControllerScript.machineGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 2, detailWidth, detailHeight), "RocketLanucher", guiSkin.customStyles[5]);
            if (GameControllerScript.isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "1", guiSkin.customStyles[6]);
            else
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2, detailWidth, detailHeight), "0", guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 3, detailWidth, detailHeight), "Cannon Guns", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 3, detailWidth, detailHeight), GameControllerScript.cannonGunDestroyedCount.ToString(), guiSkin.customStyles[6]);



            GUI.Label(new Rect(detailX, detailY + detailHeight * 4, detailWidth, detailHeight), "Oil Container", guiSkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 4, detailWidth, detailHeight), GameControllerScript.oilTankerDestroyedCount.ToString(), guiSkin.customStyles[6]);

            GUI.Label(new Rect(earnedX - earnedWidth / 8, earnedY - earnedHeight / 2.5f, earnedWidth, earnedHeight), "XP Earned:", guiSkin.customStyles[3]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight * 2.6f, detailWidth / 1.2f, detailHeight), GameControllerScript.xpEarn.ToString(), guiSkin.customStyles[7]);


            if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), meneTex, guiSkin.customStyles[9]))
                Application.LoadLevel(0);

            // Restart reloads the current scene index, and its Start then resets the counters and
            // flags.
            if (GUI.Button(new Rect(Screen.width * 0.51f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), restartTex, guiSkin.customStyles[9]))
                Application.LoadLevel(Application.loadedLevel);
        }

    }

    /// <summary>
    /// Loads textures by name from a Resources folder; Resources.Load returns null for a name with
    /// no matching asset, which leaves that field null.
    /// </summary>
    public void LoadMyResources()
    {
        pauseBtn = (Texture)Resources.Load("pause", typeof(Texture));
        pauseBG = (Texture)Resources.Load("pauseMenu", typeof(Texture));
        pauseInfBG = (Texture)Resources.Load("pauseInfoBG 1", typeof(Texture));
        blackFillTexture = (Texture)Resources.Load("blackFillout", typeof(Texture));

        meneTex = (Texture)Resources.Load("menu", typeof(Texture));
        nextLevelTex = (Texture)Resources.Load("next level-1", typeof(Texture));
        restartTex = (Texture)Resources.Load("restart", typeof(Texture));
        popupTex = (Texture)Resources.Load("popup", typeof(Texture));
    }


    /// <summary>
    /// Adds this run's xpPoint to the XP total saved under "XPPoint". It shows the saved total, not
    /// this run's gain. The first call also blocks later ones through isXpUnsaved.
    /// </summary>
    public void GetPreferencesData()
    {
        // GetInt without a default gives 0 when the key is absent, so the first save stores
        // xpPoint alone. Example: a saved 150 plus an xpPoint of 40 stores and displays 190.
        int savedXp = PlayerPrefs.GetInt("XPPoint");
        int totalXp = xpPoint + savedXp;
        PlayerPrefs.SetInt("XPPoint", totalXp);
        xpEarn = totalXp;
        isXpUnsaved = false;
    }
    /// <summary>
    /// Starts the large device activity indicator, then yields once; WaitForSeconds(0) resumes on a
    /// later frame. Both callers start it just before Application.LoadLevel.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
}
