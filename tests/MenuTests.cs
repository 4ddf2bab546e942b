/*
 * Tests of the main menu, level 0, feed scripted clicks and key presses to Run, then check which
 * textures were drawn, saved PlayerPrefs strings, object state, the loaded level and counts of
 * logged calls. Each test begins with Start or Level, and both can take a platform, so the
 * WindowsEditor results can be compared with the default platform.
 */
using UnityEngine;
using Xunit;

// The main menu, level 0.
public class MenuTests : Game
{
	[Fact]
	public void MissionAndHelpScreensOpenAndClose()
	{
		Start();
		Run("click 600 450");
		Assert.True(Drew("texture mission1"));
		Run("click 100 40");
		Assert.True(Drew("texture missionBtn"));
		Run("click 600 580");
		Assert.True(Drew("texture HelpScreen"));
		Run("click 100 300");
		Assert.False(Drew("texture HelpScreen"));
		Assert.True(Drew("texture missionBtn"));
	}

	[Fact]
	public void MusicIconFlipsTheSavedValueAndTheMusicOffObject()
	{
		Start();
		Assert.True(Drew("texture musicOn"));
		Run("click 1190 60");
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.False(Object("MusicOff").activeSelf);
		Assert.True(Drew("texture musicOff"));
		Run("click 1190 60");
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.True(Object("MusicOff").activeSelf);
	}

	[Fact]
	public void SoundIconFlipsTheSavedValue()
	{
		Start();
		// The field is static, so it is reset here and the click is checked turning it to true
		// whatever an earlier test left.
		MainMenuUI.isSoundOff = false;
		Run("click 1190 190");
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.True(MainMenuUI.isSoundOff);
		Assert.True(Drew("texture soundOff"));
		Run("click 1190 190");
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void ArrowsStayWithinTheFiveMissionsAndOnlyUnlockedOnesStart()
	{
		Start();
		// Pressing the left arrow on the first mission still shows mission1, so the index stops at
		// the first mission.
		Run("click 600 450", "click 50 300");
		Assert.True(Drew("texture mission1"));
		// The first right arrow reaches mission 2, which draws the lock and does not load a level.
		Run("click 1200 300", "click 640 550");
		Assert.True(Drew("texture lock"));
		Assert.Equal(0, Application.loadedLevel);
		// Four right arrows from mission 2 would pass 5, but mission5 is still drawn, so the index
		// stops at the last mission.
		Run("click 1200 300", "click 1200 300", "click 1200 300", "click 1200 300");
		Assert.True(Drew("texture mission5"));
		Assert.True(Drew("texture startDisable"));
		Run("click 640 550");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void StartLoadsTheMissionAndHidesTheBannerOnAndroidOnly()
	{
		Level(1);
		Assert.Equal(1, Logged("hideInMobi"));
		Assert.Equal(1, Logged("Handheld.StartActivityIndicator"));
		Level(1, RuntimePlatform.WindowsEditor);
		Assert.Equal(0, Logged("hideInMobi"));
		Level(2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseButtonsCloseOrQuit()
	{
		Start();
		Run("press Escape");
		Assert.True(Drew("texture texQuit"));
		Run("press Escape");
		Assert.False(Drew("texture texQuit"));
		// The button at 880 465 closes the dialog without setting quit, and the one at 390 465
		// does set it.
		Run("press Escape", "click 880 465");
		Assert.False(Drew("texture texQuit"));
		Assert.False(Engine.quit);
		Run("press Escape", "click 390 465");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TryMeShowsOneInterstitialAPress()
	{
		Start();
		// The second click has an extra 0.1 argument, and both clicks still count, so two shows
		// are logged.
		Run("click 50 50", "click 50 50 0.1");
		Assert.Equal(2, Logged("HeyZap interstitial show(default)"));
	}

	[Fact]
	public void StartUpAdsFollowThePlatform()
	{
		Level(1);
		Assert.Equal(2, Logged("initializeAdMob"));
		Assert.Equal(2, Logged("initializeInMobi"));
		Assert.Equal(2, Logged("showAdMob"));
		Assert.Equal(0, Logged("Chartboost"));
		Start(RuntimePlatform.WindowsEditor);
		Assert.Equal(0, Logged("Android"));
		Assert.Equal(1, Logged("Chartboost init"));
		Assert.Equal(1, Logged("Chartboost onStart"));
		Assert.Equal(1, Logged("Chartboost showInterstitial"));
	}
}
