using UnityEngine;

// Builds each level's objects as the game's scenes would hold them (scene files are not written): only the
// objects and inspector values that the scripts read.
public static class Levels
{
	public static void Register()
	{
		Engine.Register(0, Menu);
		Engine.Register(1, Field);
		Engine.Register(2, Field);
	}

	static GUISkin Skin()
	{
		GUISkin skin = new GUISkin { customStyles = new GUIStyle[10] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	static void Menu()
	{
		MainMenuUI menu = new GameObject("MainMenu").AddComponent<MainMenuUI>();
		menu.mySkin = Skin();
		menu.leve1s = new Texture[5];
		for (int i = 0; i < 5; i++)
			menu.leve1s[i] = (Texture)Resources.Load("mission" + (i + 1), typeof(Texture));
		menu.musicOff = new GameObject("MusicOff");
		new GameObject("Music").AddComponent<AudioSource>();
	}

	static void Field()
	{
		GUISkin skin = Skin();
		new GameObject("GameController").AddComponent<GameControllerScript>().guiSkin = skin;

		GameObject player = new GameObject("Player");
		player.AddComponent<Collider>();
		player.AddComponent<PlayerPickUp>();
		player.AddComponent<EnemyBulletCollision>();
		HealthBarScript health = player.AddComponent<HealthBarScript>();
		health.clockBG = new Texture2D(256, 32) { name = "clockBG" };
		health.clockFG = new Texture2D(256, 32) { name = "clockFG" };

		GameObject turret = new GameObject("Turret");
		TurretMove turretMove = turret.AddComponent<TurretMove>();
		turretMove.playerTurret = turret;
		turretMove.rotateJoystick = new GameObject("RotateJoystick").AddComponent<Joystick>();
		turretMove.rotateJoystick.zone = new Rect(Screen.width - 240, 0, 240, 240);
		turretMove.targetObject = turret.AddComponent<GUITexture>();

		GameObject gun = new GameObject("Gun");
		gun.transform.parent = turret.transform;
		GunScript gunScript = gun.AddComponent<GunScript>();
		gunScript.bullet = new GameObject("Bullet").AddComponent<Rigidbody>();
		gunScript.gunPosition = Part("GunPosition", gun, -3);
		gunScript.machineGunParticle = new GameObject("MachineGunParticle").transform;
		gunScript.guiSkin = skin;
		gunScript.DroneCameraObj = new GameObject("DroneCamera");
		gunScript.DroneCameraObj.SetActive(false);
		gunScript.defaultCam = new GameObject("MainCamera");
		Part("GunPaticlePosition", gun, -3.5f);

		foreach (string name in new[] { "OilDrum", "AmmoPickup", "PowerPickup", "Fench", "EnemyBullet" })
		{
			GameObject thing = new GameObject(name) { tag = name };
			thing.AddComponent<Collider>();
		}

		GameObject cannonBullet = new GameObject("CannonBullet");
		cannonBullet.AddComponent<Rigidbody>();
		cannonBullet.AddComponent<CannonBullet>().bulletspeed = 10;
	}

	// A point on the gun's barrel, x along the gun's right axis, turning with the turret.
	static Transform Part(string name, GameObject gun, float x)
	{
		Transform part = new GameObject(name).transform;
		part.parent = gun.transform;
		part.position = new Vector3(x, 0, 0);
		return part;
	}
}
