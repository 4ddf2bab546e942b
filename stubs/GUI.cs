// Stand-in for Unity's immediate-mode GUI: each call records what it drew this frame, for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		static Stack<Vector2> groups = new Stack<Vector2>();
		// The button that took this press: only it can answer the release, as in Unity.
		internal static Rect? hot;

		static Rect Draw(string what, Rect position)
		{
			foreach (Vector2 g in groups) { position.x += g.x; position.y += g.y; }
			Engine.screen.Add(what + " " + position);
			return position;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null)
				Debug.Log("Warning: GUI.DrawTexture: the texture is null");
			else
				Draw("texture " + image.name, position);
		}

		public static void Label(Rect position, string text) { Draw("label \"" + text.Replace("\n", "\\n") + "\"", position); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		public static bool Button(Rect position, string text) { return Press(Draw("button \"" + text + "\"", position)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(Draw("button " + image.name, position)); }

		static bool Press(Rect r)
		{
			if (Input.mouseWentDown && hot == null && r.Contains(Engine.mouse)) hot = r;
			return Input.mouseWentUp && hot.Equals(r) && r.Contains(Engine.mouse);
		}

		public static void BeginGroup(Rect position) { groups.Push(new Vector2(position.x, position.y)); }
		public static void EndGroup() { groups.Pop(); }
	}

	public class GUISkin { public GUIStyle[] customStyles; }
	public class GUIStyle { public int fontSize; }
}
