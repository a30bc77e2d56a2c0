// Stand-in for the Unity engine (see Engine.cs): the immediate-mode GUI, which records what each frame drew.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	public enum EventType { Repaint = 7 }

	/// <summary>The stand-in runs OnGUI once a frame, for the tap and the drawing at once: that pass is the repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw("label", position, text, style.name);

		public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("box", position, text, style.name);

		/// <summary>True when this frame's tap lands on it first.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("button", position, text, style.name);
			return Input.Press(position);
		}

		public static void DrawTexture(Rect position, Texture image) => Engine.Draw("texture", position, null, image.name);
	}

	/// <summary>Lays its buttons out down the left edge, 64 pixels each, from the top of every OnGUI.</summary>
	public static class GUILayout
	{
		internal static float y;

		public static bool Button(Texture image)
		{
			Rect position = new Rect(0, y, 64, 64);
			y += 64;
			Engine.Draw("button", position, null, GUI.skin.button.name + " " + image.name);
			return Input.Press(position);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>Nothing of this namespace is used; a namespace needs a type to cross into the game's assembly.</summary>
	internal static class Placeholder { }
}
