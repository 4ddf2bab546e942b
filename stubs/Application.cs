// Stand-in for Unity's application, screen, preferences, resources, logging and Android plugin bridge.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { Android, WindowsEditor, OSXEditor }
	public enum AndroidActivityIndicatorStyle { Large }

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel;
		// Done at the end of the frame, as in Unity.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void Quit() { Debug.Log("Application.Quit"); Engine.quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.log.Add(message + ""); }
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Debug.Log("Handheld.SetActivityIndicatorStyle(" + style + ")"); }
		public static void StartActivityIndicator() { Debug.Log("Handheld.StartActivityIndicator()"); }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	// Kept in a plain text file in the working folder, a "key<TAB>value" line each.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
					prefs[line.Split('\t')[0]] = line.Substring(line.IndexOf('\t') + 1);
			return prefs;
		}

		public static string GetString(string key) { return Read().GetValueOrDefault(key, ""); }
		public static int GetInt(string key) { int.TryParse(GetString(key), out int value); return value; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			// The won popup saves on every frame: the file is written only when the value changes.
			if (prefs.GetValueOrDefault(key) == value) return;
			prefs[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in prefs) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		// Resources/name.png beside the program, its size read from the PNG header.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string png = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!loaded.ContainsKey(path) && File.Exists(png))
			{
				byte[] head = new byte[24];
				using (FileStream f = File.OpenRead(png)) f.ReadExactly(head);
				int width = head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19];
				int height = head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23];
				loaded[path] = new Texture2D(width, height) { name = path };
			}
			return loaded.GetValueOrDefault(path);
		}
	}

	// Stand-in for the game's Android ad plugin, reached through Unity's Java bridge: each call is logged.
	public class AndroidJavaObject
	{
		protected string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName, params object[] args) { Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)(object)new AndroidJavaObject(className); }
	}
}
