// Example host: builds each scene's objects in code, as the game's scene files would hold them.
// Missing art is a blank placeholder Texture named after its field.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Scene 1 is the menu; every other scene is a level.</summary>
	public static void Build(int scene)
	{
		// Any scene number other than 1 builds the same level objects.
		if (scene == 1)
			Menu();
		else
			Level();
	}

	static void Menu()
	{
		Menucomplete menu = new GameObject("Menu").AddComponent<Menucomplete>();
		// Thirty-one custom styles named "0" to "30", so the style at each index carries that
		// index as its name, which is the name drawn items report.
		menu.guiSkin = Skin(Enumerable.Range(0, 31).Select(i => i.ToString()).ToArray());
		menu.play = new GUIStyle { name = "play" };
		Placeholders(menu);
	}

	static void Level()
	{
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		// Style names follow GUIStates order, so customStyles[(int)GUIStates.pin] is the style
		// named "pin", at index 5.
		manager.guiSkin = Skin(Enum.GetNames(typeof(GUIStates)));
		Placeholders(manager);
		manager.player = new GameObject("Player");
		manager.player.AddComponent<FPSInputController>();
		manager.DeathCam = new GameObject("DeathCam");

		GameObject patrolDeer = Spot("PatrolDeer", 0, 0, 10);
		IdleDeerActivation activation = patrolDeer.AddComponent<IdleDeerActivation>();
		activation.PatrolDeer = patrolDeer.AddComponent<PatrolBehavior>();
		activation.PatrolDeer.speed = 2;
		activation.PatrolDeer.points = new[] { Spot("PatrolPointA", 0, 0, 14).transform, Spot("PatrolPointB", 4, 0, 14).transform };
		// The run script sits on the patrol deer's own object beside its PatrolBehavior and starts
		// disabled.
		activation.RunDeer = Deer(patrolDeer, Spot("PatrolDeerRunTarget", 30, 0, 40));
		activation.RunDeer.enabled = false;

		GameObject idleDeer = Spot("IdleDeer", -10, 0, 20);
		idleDeer.AddComponent<IdleDeerActivationn>().RunDeer = Deer(idleDeer, Spot("IdleDeerRunTarget", -40, 0, 20));
	}

	static IdleDeerRun Deer(GameObject deer, GameObject runTarget)
	{
		// Animation, Rigidbody and the run script all go on the deer's own object, and model
		// points at that same transform.
		deer.AddComponent<Animation>();
		deer.AddComponent<Rigidbody>();
		IdleDeerRun run = deer.AddComponent<IdleDeerRun>();
		run.RunTarget = runTarget.transform;
		run.speed = 10;
		run.Run = new AnimationClip { name = "Run" };
		run.Surprise = new AnimationClip { name = "Surprise" };
		run.model = deer.transform;
		return run;
	}

	static GameObject Spot(string name, float x, float y, float z)
	{
		GameObject spot = new GameObject(name);
		spot.transform.position = new Vector3(x, y, z);
		return spot;
	}

	static GUISkin Skin(string[] styleNames) =>
		new GUISkin { customStyles = styleNames.Select(name => new GUIStyle { name = name }).ToArray() };

	static void Placeholders(MonoBehaviour script)
	{
		// GetFields() without flags gives public fields only, instance and static. Each Texture
		// among them gets a blank Texture named after the field, and that is the name drawn
		// textures show.
		foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(script, new Texture { name = field.Name });
	}
}
