using System;
using System.Globalization;
using UnityEngine;

// The example host: it does the engine's part and no more. It loads level 0, then turns each typed command into
// frames with input, and prints what the scripts logged, what the last frame drew and the game's state.
public static class Host
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.Android);
		Print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (Run(line))
				Print();
			else
				Console.WriteLine("commands: click X Y [SECONDS] | press KEY [SECONDS] | touch NAME | wait SECONDS | scene | set FIELD VALUE");
		}
	}

	// A 1280x720 screen on that platform, level 0 loaded and its first frame run.
	public static void Start(RuntimePlatform platform)
	{
		Application.platform = platform;
		Screen.width = 1280;
		Screen.height = 720;
		Engine.quit = false;
		Levels.Register();
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	// Runs one command, then one frame with no input; false where the line is not a command.
	public static bool Run(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (word[0])
			{
				case "click":
					Engine.mouse = new Vector2(Number(word, 1), Number(word, 2));
					Engine.mouseHeld = true;
					Frames(Number(word, 3));
					Engine.mouseHeld = false;
					Engine.Frame();
					break;
				case "press":
					Engine.keys.Add(Enum.Parse<KeyCode>(word[1]));
					Frames(Number(word, 2));
					Engine.keys.Clear();
					break;
				case "touch":
					GameObject thing = GameObject.Find(word[1]);
					if (thing == null)
						Console.WriteLine("no object " + word[1]);
					else
						GameObject.Find("Player")?.SendMessage("OnTriggerEnter", thing.collider);
					break;
				case "wait":
					Frames(Number(word, 1));
					break;
				case "scene":
					foreach (GameObject o in Engine.objects)
						if (o.activeSelf)
							Console.WriteLine(o.name + " [" + o.tag + "] at " + o.transform.position + " right " + o.transform.right
								+ (o.rigidbody != null ? " velocity " + o.rigidbody.velocity : "")
								+ (o.collider != null ? (o.collider.isTrigger ? " trigger" : " solid") : ""));
					break;
				// Stands in for the enemies' own scripts, which raise the tallies: set tankDestroyedCount 9
				case "set":
					var field = typeof(GameControllerScript).GetField(word[1]);
					field.SetValue(null, Convert.ChangeType(word[2], field.FieldType));
					break;
				default:
					return false;
			}
		}
		catch (Exception)
		{
			return false;
		}
		Engine.Frame();
		return true;
	}

	// One frame, or as many as SECONDS take.
	static void Frames(float seconds)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)) && !Engine.quit; i++)
			Engine.Frame();
	}

	static float Number(string[] word, int index)
	{
		return index < word.Length ? float.Parse(word[index], CultureInfo.InvariantCulture) : 0;
	}

	static void Print()
	{
		Engine.log.ForEach(Console.WriteLine);
		Engine.log.Clear();
		Engine.screen.ForEach(s => Console.WriteLine("  " + s));
		Console.WriteLine("level " + Application.loadedLevel + " | health " + GameControllerScript.maxHealth + " | fuel " + FirstPersonControl.maxFuel
			+ " | rockets " + GameControllerScript.cannonRocket + " | tanks " + GameControllerScript.tankDestroyedCount
			+ " | machine guns " + GameControllerScript.machineGunDestroyedCount + " | oil tankers " + GameControllerScript.oilTankerDestroyedCount
			+ " | cannon guns " + GameControllerScript.cannonGunDestroyedCount + " | rocket launcher " + GameControllerScript.isRocketLanucherDestroyed
			+ " | xpPoint " + GameControllerScript.xpPoint + " | saved XPPoint " + PlayerPrefs.GetInt("XPPoint") + " | LevelSel " + PlayerPrefs.GetInt("LevelSel"));
	}
}
