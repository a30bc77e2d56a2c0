// Plays the game as the example host does: its scenes on the engine stand-in, taps on what the frame drew.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected const float Frame = 1f / 30;
	protected readonly string prefs = Path.GetTempFileName();
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter standardOutput = Console.Out;

	protected Play()
	{
		// Statics outlive scenes, as in Unity, so no test may hand them on to the next.
		Console.SetOut(output);
		Menucomplete.isQuit1 = false;
		Menucomplete.level = false;
		GameManager.enemylengthh = 0;
		GameManager.isPause = false;
		FPSInputController.attack = false;
	}

	public void Dispose()
	{
		Console.SetOut(standardOutput);
		File.Delete(prefs);
	}

	protected void Open(int scene, string savedPrefs = "")
	{
		File.WriteAllText(prefs, savedPrefs);
		Engine.Open(Scenes.Build, prefs, scene);
		Engine.Step(Frame);
	}

	protected void Load(int scene)
	{
		Engine.Load(scene);
		Engine.Step(Frame);
	}

	protected static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 30); i++)
			Engine.Step(Frame);
	}

	protected static void Tap(float x, float y)
	{
		Engine.Tap(x, y);
		Engine.Step(Frame);
	}

	/// <summary>Taps the middle of the first button of that style that the last frame drew.</summary>
	protected static void Tap(string style)
	{
		Rect r = Engine.Drawn.First(d => d.Kind == "button" && d.Name == style).Rect;
		Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static void Key(KeyCode key)
	{
		Engine.Press(key);
		Engine.Step(Frame);
	}

	protected static bool Drew(string name) => Engine.Drawn.Any(d => d.Name == name);

	protected static bool Shows(string text) => Engine.Drawn.Any(d => d.Text == text);

	protected static T Script<T>(string objectName = null) where T : Component =>
		Engine.Objects.Where(o => objectName == null || o.name == objectName).Select(o => o.GetComponent<T>()).First(c => c != null);
}
