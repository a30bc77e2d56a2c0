// Stand-in for the Unity engine, which can't be had here: not Unity, only the members that the game's
// scripts call, plus this class, the engine's part that the host drives (scenes, frames, taps and keys).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>One thing that OnGUI drew in the last frame: a label, box, button or texture.</summary>
	public record Drawn(string Kind, Rect Rect, string Text, string Name);

	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static double time;
		internal static int? levelToLoad;
		static Action<int> sceneBuilder;
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Objects => objects.Where(o => o.activeSelf);

		/// <summary>Starts afresh: loads the PlayerPrefs saved in prefsPath and opens the scene, which the builder makes.</summary>
		public static void Open(Action<int> builder, string prefsPath, int scene)
		{
			sceneBuilder = builder;
			PlayerPrefs.Load(prefsPath);
			Time.timeScale = 1;
			AudioListener.volume = 1;
			QuitRequested = false;
			time = 0;
			destroyQueue.Clear();
			Load(scene);
		}

		/// <summary>Opens a scene at once: the old scene's objects all go, statics stay.</summary>
		public static void Load(int scene)
		{
			foreach (GameObject gameObject in objects.ToList())
				gameObject.Gone();
			objects.Clear();
			levelToLoad = null;
			Application.loadedLevel = scene;
			sceneBuilder(scene);
		}

		public static void Tap(float x, float y) => Input.tap = (x, y);

		public static void Press(KeyCode key) => Input.key = key;

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (!script.awoken) { script.awoken = true; script.Call("Awake"); }
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && script.Runs) { script.started = true; script.Call("Start"); }
			foreach (MonoBehaviour script in Scripts())
				if (script.started && script.Runs) script.Call("Update");
			foreach (MonoBehaviour script in Scripts())
				script.RunInvokes();
			Drawn.Clear();
			foreach (MonoBehaviour script in Scripts())
				if (script.Runs) { GUILayout.y = 0; script.Call("OnGUI"); }
			Input.tap = null;
			Input.key = null;
			Input.tapUsed = false;
			foreach (Object gone in destroyQueue)
				gone.Gone();
			destroyQueue.Clear();
			if (levelToLoad is int level)
				Load(level);
		}

		static List<MonoBehaviour> Scripts() =>
			Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		internal static void Draw(string kind, Rect rect, string text, string name) =>
			Drawn.Add(new Drawn(kind, rect, text, name));
	}
}
