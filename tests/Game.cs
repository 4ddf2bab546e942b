using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does, with no saved preferences, and plays it with the example's commands.
public abstract class Game
{
	protected Game()
	{
		File.Delete("PlayerPrefs.txt");
		Time.deltaTime = 0.02f;
	}

	protected static void Start(RuntimePlatform platform = RuntimePlatform.Android)
	{
		Engine.log.Clear();
		Host.Start(platform);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Assert.True(Host.Run(command), command);
	}

	// Mission 1 (level 1), or mission 2 (level 2) once it is unlocked, started from the menu.
	protected static void Level(int level, RuntimePlatform platform = RuntimePlatform.Android)
	{
		if (level == 2)
			PlayerPrefs.SetInt("LevelSel", 2);
		Start(platform);
		Run("click 600 450");
		if (level == 2)
			Run("click 1200 300");
		Run("click 640 550");
		Assert.Equal(level, Application.loadedLevel);
	}

	protected static bool Drew(string what) { return Engine.screen.Any(s => s.Contains(what)); }
	protected static int Logged(string what) { return Engine.log.Count(s => s.Contains(what)); }
	protected static GameObject Object(string name) { return Engine.objects.Find(o => o.name == name); }
}
