// Example host: plays Unity's part on the engine stand-in. Opens scene 1 with the PlayerPrefs saved in the
// file named by the first argument (playerprefs.txt by default), then reads commands from standard input:
// wait S, tap X Y, key NAME, load N. After each (and, for a tap or key, one frame more) it prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float Frame = 1f / 30;

	public static void Main(string[] args)
	{
		Engine.Open(Scenes.Build, args.Length > 0 ? args[0] : "playerprefs.txt", 1);
		Engine.Step(Frame);
		PrintScreen();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "wait")
			{
				int frames = (int)Math.Round(Number(words[1]) * 30);
				for (int i = 0; i < frames && !Engine.QuitRequested; i++)
					Engine.Step(Frame);
			}
			else if (words[0] == "tap")
			{
				Engine.Tap(Number(words[1]), Number(words[2]));
				Engine.Step(Frame);
				Engine.Step(Frame);
			}
			else if (words[0] == "key")
			{
				Engine.Press(Enum.Parse<KeyCode>(words[1]));
				Engine.Step(Frame);
				Engine.Step(Frame);
			}
			else if (words[0] == "load")
			{
				Engine.Load(int.Parse(words[1]));
				Engine.Step(Frame);
			}
			else
			{
				Console.WriteLine("commands: wait S, tap X Y, key NAME, load N");
				continue;
			}
			PrintScreen();
		}
		PlayerPrefs.Save();
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static void PrintScreen()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", volume " + AudioListener.volume);
		foreach (Drawn drawn in Engine.Drawn)
		{
			Rect r = drawn.Rect;
			string text = drawn.Text == null ? "" : $" \"{drawn.Text}\"";
			Console.WriteLine(FormattableString.Invariant($"  {drawn.Kind}{text} {drawn.Name} at {r.x:0},{r.y:0} size {r.width:0}x{r.height:0}"));
		}
		foreach (GameObject gameObject in Engine.Objects)
		{
			Animation animation = gameObject.GetComponent<Animation>();
			string playing = animation?.playing == null ? "" : $" playing {animation.playing} ({animation[animation.playing].wrapMode})";
			Console.WriteLine($"  object {gameObject.name} at {gameObject.transform.position}{playing}");
		}
	}
}
