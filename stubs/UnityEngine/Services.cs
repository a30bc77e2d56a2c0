// Stand-in for the Unity engine (see Engine.cs): time, screen, input, saved preferences and the application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 540;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>This frame's input: a tap counts as any key and as the fire input, and presses the first button under it.</summary>
	public static class Input
	{
		internal static (float x, float y)? tap;
		internal static bool tapUsed;
		internal static KeyCode? key;

		public static bool anyKey => tap != null || key != null;

		public static bool GetKeyDown(KeyCode pressed) => key == pressed;

		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && tap != null;

		internal static bool Press(Rect button)
		{
			if (tapUsed || tap is not (float x, float y) || !button.Contains(x, y))
				return false;
			tapUsed = true;
			return true;
		}
	}

	/// <summary>A value per key; Save writes them all to the file that the host named.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;

		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void Save() =>
			File.WriteAllLines(path, values.Select(pair => $"{pair.Key}\t{(pair.Value is int ? "int" : "string")}\t{pair.Value}"));

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			if (!File.Exists(file))
				return;
			foreach (string[] line in File.ReadAllLines(file).Select(line => line.Split('\t', 3)))
				values[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[2];
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.levelToLoad = index;

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) =>
			Console.WriteLine("ActivityIndicatorStyle " + style);

		public static void StartActivityIndicator() => Console.WriteLine("StartActivityIndicator");
	}
}
