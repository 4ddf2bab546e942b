// Stand-in for Unity's input and time: the host sets what is held each frame (Engine.mouse, mouseHeld, keys).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, O, LeftArrow, RightArrow }

	public static class Input
	{
		internal static bool mouseWasHeld;
		internal static HashSet<KeyCode> keysWereHeld = new HashSet<KeyCode>();
		internal static bool mouseWentDown { get { return Engine.mouseHeld && !mouseWasHeld; } }
		internal static bool mouseWentUp { get { return !Engine.mouseHeld && mouseWasHeld; } }

		// Origin bottom-left, as in Unity; the host gives GUI points, origin top-left.
		public static Vector3 mousePosition { get { return new Vector3(Engine.mouse.x, Screen.height - Engine.mouse.y, 0); } }
		public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseHeld; }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key) && !keysWereHeld.Contains(key); }
		public static bool anyKeyDown { get { return mouseWentDown || !keysWereHeld.IsSupersetOf(Engine.keys); } }

		public static float GetAxis(string axisName)
		{
			return axisName == "Horizontal" ? (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0) : 0;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
	}
}
