using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Looked up again on each use, since every load builds a new GameManager.
	/// </summary>
	static GameManager Manager => Script<GameManager>();

	[Fact]
	public void A_level_starts_afresh_with_its_own_countdown()
	{
		Open(1);
		int[] scenes = { 3, 5, 7, 9, 10, 11, 12, 2 };
		float[] countdowns = new float[scenes.Length];
		for (int i = 0; i < scenes.Length; i++)
		{
			// Engine.Load keeps statics, so these values, set before each load, show the new level
			// itself resetting the time scale, enemylengthh and the Clear key.
			Time.timeScale = 0;
			GameManager.enemylengthh = 5;
			PlayerPrefs.SetInt("Clear", 1);
			Load(scenes[i]);
			countdowns[i] = Manager.myTimer;
			Assert.Equal((1f, 0, 0), (Time.timeScale, GameManager.enemylengthh, PlayerPrefs.GetInt("Clear")));
			Assert.True(Engine.Objects.Contains(Manager.player) && !Engine.Objects.Contains(Manager.DeathCam));
		}
		Assert.Equal(new float[] { 75, 65, 95, 105, 115, 110, 125, 0 }, countdowns);
	}

	[Fact]
	public void The_hud_shows_the_countdown_the_count_the_escapes_left_and_the_goal_banner()
	{
		Open(3);
		// One 1/30 s frame off 75 leaves 74.967, shown as 01:14:96.
		Assert.True(Shows("01:14:96") && Drew("MyTimer") && Shows("0"));
		Load(5);
		Assert.Equal(3, Engine.Drawn.FindAll(d => d.Name == "level").Count);
		GameManager.enemylengthh = 2;
		Wait(Frame);
		// With enemylengthh at 2, one level mark stays, at 0.778 of the 960-pixel width, and the
		// number is not written out on scene 5.
		Assert.Equal(0.778f * 960, Engine.Drawn.Find(d => d.Name == "level").Rect.x);
		Assert.Single(Engine.Drawn.FindAll(d => d.Name == "level"));
		Assert.False(Shows("2"));
		Load(12);
		Assert.True(Shows("Shoot 20 Crows"));
		// The goal banner is still up at 3.9 s and gone by 4.1 s.
		Wait(3.9f);
		Assert.True(Shows("Shoot 20 Crows"));
		Wait(0.2f);
		Assert.False(Shows("Shoot 20 Crows"));
	}

	[Fact]
	public void The_kill_goal_clears_the_level_two_seconds_later_and_unlocks_the_next()
	{
		Open(3);
		GameManager.enemylengthh = 6;
		// The goal is met from the start, so the clear waits 2 s: it is not shown yet at 1.9 s and
		// is shown by 2.1 s.
		Wait(1.9f);
		Assert.False(Shows("Level Clear"));
		Wait(0.2f);
		Assert.True(Shows("Level Clear"));
		Assert.True(!Engine.Objects.Contains(Manager.player) && Engine.Objects.Contains(Manager.DeathCam));
		Assert.Equal((1, 1, 2), (PlayerPrefs.GetInt("Clear"), PlayerPrefs.GetInt("level_ads"), PlayerPrefs.GetInt("LevelSel2")));
	}

	[Fact]
	public void Each_level_clears_at_its_own_goal_and_writes_its_own_unlock_key()
	{
		(int scene, int goal, string key, int value)[] levels =
			{ (7, 12, "LevelSel4", 4), (9, 15, "LevelSel5", 5), (11, 14, "LevelSel7", 7), (12, 20, null, 0) };
		// One below the goal must not clear. At the goal only that level's own LevelSel key holds
		// its number, and scene 12 writes none.
		foreach ((int scene, int goal, string key, int value) in levels)
		{
			Open(scene);
			GameManager.enemylengthh = goal - 1;
			Wait(2.1f);
			Assert.False(Shows("Level Clear"));
			GameManager.enemylengthh = goal;
			Wait(2.1f);
			Assert.True(Shows("Level Clear"));
			for (int n = 2; n <= 7; n++)
				Assert.Equal("LevelSel" + n == key ? value : 0, PlayerPrefs.GetInt("LevelSel" + n));
		}
	}

	[Fact]
	public void Three_escapes_fail_and_fewer_at_the_end_of_the_countdown_clear()
	{
		Open(5);
		GameManager.enemylengthh = 3;
		Wait(Frame);
		Assert.True(Shows("GameOver"));
		Open(5);
		GameManager.enemylengthh = 2;
		// Scene 5's 65 s countdown runs out with two escapes, and the 2 s clear delay then ends
		// between 64.9 and 67.1 s. Scene 10 clears at 115 plus 2, so by 117.1 s.
		Wait(64.9f);
		Assert.False(Shows("Level Clear"));
		Wait(2.2f);
		Assert.True(Shows("Level Clear") && !Shows("GameOver"));
		Assert.Equal((3, 0), (PlayerPrefs.GetInt("LevelSel3"), PlayerPrefs.GetInt("LevelSel6")));
		Open(10);
		Wait(117.1f);
		Assert.True(Shows("Level Clear"));
		Assert.Equal((3, 6), (PlayerPrefs.GetInt("LevelSel3"), PlayerPrefs.GetInt("LevelSel6")));
	}

	[Fact]
	public void Running_out_of_time_is_game_over()
	{
		Open(3);
		Wait(74.9f);
		Assert.False(Shows("GameOver"));
		// Scene 3's 75 s countdown ends between 74.9 and 75.1 s.
		Wait(0.2f);
		Assert.True(Shows("GameOver"));
		Assert.True(!Engine.Objects.Contains(Manager.player) && Engine.Objects.Contains(Manager.DeathCam));
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
	}

	[Fact]
	public void Each_kill_level_times_out_at_its_own_countdown()
	{
		foreach ((int scene, float seconds) in new[] { (7, 95f), (9, 105f) })
		{
			Open(scene);
			Wait(seconds - 0.1f);
			Assert.False(Shows("GameOver"));
			Wait(0.2f);
			Assert.True(Shows("GameOver"));
		}
	}

	[Fact]
	public void A_kill_goal_reached_after_the_countdown_ran_out_still_clears_over_game_over()
	{
		Open(3);
		Wait(75.1f);
		Assert.True(Shows("GameOver"));
		GameManager.enemylengthh = 6;
		Wait(2.1f);
		Assert.True(Shows("Level Clear") && !Shows("GameOver"));
	}

	[Fact]
	public void Pause_stops_the_countdown_until_resume_and_its_menu_replays_or_leaves()
	{
		Open(3);
		Tap("pin");
		float held = Manager.myTimer;
		Wait(1);
		Assert.True(Shows("Game Paused"));
		Assert.Equal((0f, held, 1), (Time.timeScale, Manager.myTimer, PlayerPrefs.GetInt("level_ads")));
		Tap("Resume");
		Wait(1);
		Assert.True(!Shows("Game Paused") && Manager.myTimer < held - 0.9f);
		Key(KeyCode.Escape);
		Assert.True(Shows("Game Paused"));
		GameManager paused = Manager;
		Tap("Replay");
		Wait(Frame);
		// Replay builds a new GameManager that runs at timeScale 1 again.
		Assert.True(Manager != paused && Time.timeScale == 1 && !Shows("Game Paused"));
		Key(KeyCode.Escape);
		Tap("menu");
		Assert.Equal((1, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void Pause_holds_the_two_second_clear_delay()
	{
		Open(3);
		GameManager.enemylengthh = 6;
		Wait(1);
		Key(KeyCode.Escape);
		// The 2 s delay stops while paused: 1 s before the pause plus 0.8 s after it is 1.8 s, so
		// not yet clear. The further 0.3 s passes 2 s.
		Wait(5);
		Assert.False(Shows("Level Clear"));
		Tap("Resume");
		Wait(0.8f);
		Assert.False(Shows("Level Clear"));
		Wait(0.3f);
		Assert.True(Shows("Level Clear"));
	}

	[Fact]
	public void Clear_and_game_over_menus_lead_back_to_the_menu_or_replay()
	{
		Open(3);
		GameManager.enemylengthh = 6;
		Wait(2.1f);
		Tap("menu");
		Wait(Frame);
		Assert.True(Application.loadedLevel == 1 && Drew("lvlTxt"));
		Open(3);
		// A countdown of 0.01 s ends within one 1/30 s frame, giving game over.
		Manager.myTimer = 0.01f;
		Wait(Frame);
		GameManager failed = Manager;
		Tap("Replay");
		Wait(Frame);
		Assert.True(Application.loadedLevel == 3 && Manager != failed && !Shows("GameOver"));
		Manager.myTimer = 0.01f;
		Wait(Frame);
		Tap("menu");
		Assert.Equal(1, Application.loadedLevel);
	}
}
