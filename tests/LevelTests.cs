using System;
using UnityEngine;
using Xunit;

// A level: the overlay and the player's scripts.
public class LevelTests : Game
{
	static void Tally(int tanks, int machineGuns)
	{
		GameControllerScript.tankDestroyedCount = tanks;
		GameControllerScript.machineGunDestroyedCount = machineGuns;
		Run("wait 0");
	}

	static int Count(string name) { return Engine.objects.FindAll(o => o.name == name).Count; }

	[Fact]
	public void PauseShowsTheMissionStatusAndItsButtonsWork()
	{
		Level(1);
		Run("click 1170 100");
		Assert.True(Drew("(0 / 9)"));
		Assert.True(Drew("(0 / 2)"));
		Assert.Equal(0, Logged("HeyZap"));
		Run("click 640 360");
		Assert.False(Drew("Mission Status"));
		GameControllerScript.tankDestroyedCount = 3;
		Run("click 1170 100", "click 640 200");
		Assert.Equal(0, GameControllerScript.tankDestroyedCount);
		Assert.Equal(1, Application.loadedLevel);
		Run("click 1170 100", "click 640 280");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PauseOffAndroidShowsAnInterstitialAndLevelTwoHasItsOwnTargets()
	{
		Level(2, RuntimePlatform.WindowsEditor);
		Run("click 1170 100");
		Assert.Equal(1, Logged("HeyZap interstitial"));
		Assert.True(Drew("(0 / 20)"));
		Assert.True(Drew("(0 / 7)"));
	}

	[Fact]
	public void WinningMissionOneAddsTheXpOnceAndUnlocksMissionTwo()
	{
		PlayerPrefs.SetInt("XPPoint", 100);
		Level(1);
		GameControllerScript.xpPoint = 30;
		Tally(9, 2);
		Run("wait 1");
		Assert.True(Drew("\"Mission Completed \""));
		Assert.True(Drew("\"130\""));
		Assert.Equal(130, PlayerPrefs.GetInt("XPPoint"));
		Run("click 480 600", "click 600 450", "click 1200 300");
		Assert.False(Drew("texture lock"));
		Run("click 640 550");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EachLevelIsWonOnceBothOfItsOwnTargetsAreReached()
	{
		Level(1);
		Tally(10, 1);
		Assert.False(Drew("Mission Completed"));
		Tally(10, 2);
		Assert.True(Drew("Mission Completed"));
		Tally(11, 2);
		Assert.True(Drew("Mission Completed"));
		Level(2);
		Tally(9, 2);
		Assert.False(Drew("Mission Completed"));
		Tally(20, 7);
		Assert.True(Drew("Mission Completed"));
		Run("click 640 600");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EnemyBulletsWearHealthDownToAFailedMission()
	{
		Level(1);
		Run("touch EnemyBullet");
		Assert.Equal(90, GameControllerScript.maxHealth);
		for (int i = 0; i < 9; i++)
			Run("touch EnemyBullet");
		Run("wait 0.5");
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Assert.True(Drew("\"Mission Failed \""));
		Assert.Equal(1, Logged("Chartboost showInterstitial"));
		Run("click 750 600");
		Assert.Equal(100, GameControllerScript.maxHealth);
		Assert.False(Drew("Mission Failed"));
		for (int i = 0; i < 10; i++)
			Run("touch EnemyBullet");
		Run("click 450 600");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HealthBarFollowsHealthAndHidesBehindDronePauseAndGameOver()
	{
		Level(1);
		Assert.True(Drew("texture clockFG (78, 67.6, 346.34"));
		Run("touch EnemyBullet");
		Assert.True(Drew("texture clockFG (78, 67.6, 311.71"));
		Run("click 1170 100");
		Assert.False(Drew("clockBG"));
		Run("click 640 360", "click 1200 400");
		Assert.False(Drew("clockBG"));
		Level(1);
		GameControllerScript.gameOver = true;
		Run("wait 0");
		Assert.False(Drew("clockBG"));
	}

	[Fact]
	public void DroneButtonSwitchesCamerasOnceALevel()
	{
		Level(1);
		Run("click 1200 400");
		Assert.True(Object("DroneCamera").activeSelf);
		Assert.False(Object("MainCamera").activeSelf);
		Assert.False(Drew("texture dronebtn"));
		GunScript.isDroneView = false;
		Run("wait 0");
		Assert.False(Drew("texture dronebtn"));
	}

	[Fact]
	public void MachineGunFiresAtMostOncePerFireRate()
	{
		Level(1);
		Run("press O 0.1");
		GameObject bullet = Object("Bullet(Clone)");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Assert.Equal(-180, bullet.rigidbody.velocity.x, 3);
		Assert.Equal(Object("GunPaticlePosition").transform.position.x, Object("MachineGunParticle(Clone)").transform.position.x);
		Run("wait 0.2");
		Assert.Equal(0, Count("MachineGunParticle(Clone)"));
		Run("wait 0.3");
		Assert.Equal(0, Count("Bullet(Clone)"));
		Run("press O 0.28");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Run("wait 0.5", "press O 0.4");
		Assert.Equal(2, Count("Bullet(Clone)"));
	}

	[Fact]
	public void PickupsTopUpAndGoWhileTheFenceTurnsSolid()
	{
		Level(1);
		FirstPersonControl.maxFuel = 40;
		GameControllerScript.maxHealth = 30;
		Object("Fench").collider.isTrigger = true;
		Run("touch OilDrum", "touch AmmoPickup", "touch PowerPickup", "touch Fench", "touch EnemyBullet");
		Assert.Equal(100, FirstPersonControl.maxFuel);
		Assert.Equal(50, GameControllerScript.cannonRocket);
		Assert.Equal(90, GameControllerScript.maxHealth);
		Assert.Null(Object("OilDrum"));
		Assert.Null(Object("AmmoPickup"));
		Assert.Null(Object("PowerPickup"));
		Assert.False(Object("Fench").collider.isTrigger);
		Assert.True(Object("EnemyBullet").collider.isTrigger);
	}

	[Fact]
	public void JoystickTurnsTheTurretUnlessTheKeyboardAxisIsSet()
	{
		Level(1);
		Run("click 1250 600 0.5");
		Assert.Equal(Math.Sin(22.5 * Math.PI / 180), Object("Turret").transform.right.y, 3);
		Level(1);
		Engine.keys.Add(KeyCode.LeftArrow);
		Run("click 1250 600");
		Engine.keys.Clear();
		Assert.Equal(Math.Sin(-1.2 * Math.PI / 180), Object("Turret").transform.right.y, 3);
	}

	[Theory]
	[InlineData(1196, 696, -0.8)]
	[InlineData(1220, 660, -0.5)]
	[InlineData(1100, 600, -0.5)]
	public void JoystickInputIsTheLargerAxisWithItsSignAndATieGoesToY(float x, float y, double expected)
	{
		Level(1);
		TurretMove turret = Object("Turret").GetComponent<TurretMove>();
		Engine.mouse = new Vector2(x, y);
		Engine.mouseHeld = true;
		Assert.Equal(expected, turret.joyStickInput(turret.rotateJoystick), 3);
		Engine.mouseHeld = false;
	}

	[Fact]
	public void CannonBulletSpeedsUpAlongItsForwardAxis()
	{
		Level(1);
		Rigidbody cannonBullet = Object("CannonBullet").rigidbody;
		float before = cannonBullet.velocity.z;
		Run("wait 0.2");
		Assert.Equal(before + 11 * 0.2f, cannonBullet.velocity.z, 3);
		// At 100 frames a second the 20 frames of 0.2 s are still 10 physics steps.
		Time.deltaTime = 0.01f;
		before = cannonBullet.velocity.z;
		Run("wait 0.19");
		Assert.Equal(before + 10 * 0.2f, cannonBullet.velocity.z, 3);
	}

	[Fact]
	public void LoadingALevelResetsTheTalliesFlagsHealthAndRockets()
	{
		GameControllerScript.tankDestroyedCount = GameControllerScript.machineGunDestroyedCount = 5;
		GameControllerScript.oilTankerDestroyedCount = GameControllerScript.cannonGunDestroyedCount = 5;
		GameControllerScript.xpPoint = GameControllerScript.xpEarn = 5;
		GameControllerScript.maxHealth = GameControllerScript.cannonRocket = 5;
		GameControllerScript.isPause = GameControllerScript.gameOver = GameControllerScript.isHealthFall = true;
		GameControllerScript.isRocketLanucherDestroyed = EnemyBulletCollision.isPlayerDestroyed = GunScript.isDroneActive = true;
		Level(1);
		Assert.Equal(0, GameControllerScript.tankDestroyedCount + GameControllerScript.machineGunDestroyedCount
			+ GameControllerScript.oilTankerDestroyedCount + GameControllerScript.cannonGunDestroyedCount
			+ GameControllerScript.xpPoint + GameControllerScript.xpEarn);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Assert.Equal(40, GameControllerScript.cannonRocket);
		Assert.False(GameControllerScript.isPause || GameControllerScript.gameOver || GameControllerScript.isHealthFall
			|| GameControllerScript.isRocketLanucherDestroyed || EnemyBulletCollision.isPlayerDestroyed || GunScript.isDroneActive);
	}
}
