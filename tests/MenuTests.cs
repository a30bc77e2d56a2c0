using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// The banner is the last item drawn with one of the four frame styles.
	/// </summary>
	static string Banner() => Engine.Drawn.Last(d => new[] { "27", "28", "29", "30" }.Contains(d.Name)).Name;

	[Fact]
	public void Menu_shows_its_buttons_and_a_banner_whose_frame_changes_every_half_second()
	{
		Open(1, "SoundOn\tstring\tFalse\n");
		Assert.True(new[] { "BG", "border", "1", "2", "3", "6", "5" }.All(Drew));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		string[] frames = new string[5];
		for (int i = 0; i < 5; i++)
		{
			// Samples at 0.2, 0.7, 1.2, 1.7 and 2.2 s: four frames of half a second each, then
			// back to the first.
			Wait(i == 0 ? 0.2f : 0.5f);
			frames[i] = Banner();
		}
		Assert.Equal(new[] { "27", "28", "29", "30", "27" }, frames);
	}

	[Fact]
	public void Play_opens_the_level_select_whose_arrows_browse_seven_levels_and_back_returns()
	{
		Open(1);
		Tap("1");
		Assert.True(Drew("lvlTxt") && Drew("8") && !Drew("19"));
		string[] locked = new string[6];
		for (int i = 0; i < 6; i++)
		{
			Tap("20");
			// On the tap frame the card slides out to x 1920, twice the screen width. Half a
			// second later the next card sits at 0.35 of the height, and with no keys saved every
			// card past the first is locked.
			Assert.Equal(2 * 960, Engine.Drawn.First(d => d.Rect.y == 0.35f * 540).Rect.x);
			Wait(0.5f);
			locked[i] = Engine.Drawn.First(d => d.Rect.y == 0.35f * 540).Name;
		}
		Assert.Equal(new[] { "12", "13", "14", "23", "24", "25" }, locked);
		Assert.True(Engine.Drawn.First(d => d.Name == "25").Rect.x < 300 && !Drew("20"));
		for (int i = 0; i < 6; i++)
			Tap("19");
		Wait(Frame);
		Assert.True(Drew("8") && !Drew("19"));
		Tap("21");
		Wait(Frame);
		Assert.True(Drew("1") && !Drew("lvlTxt"));
	}

	[Fact]
	public void An_unlocked_card_loads_its_scene_two_seconds_later_and_a_locked_one_shows_the_hint()
	{
		Open(1);
		Tap("1");
		Tap("20");
		Wait(0.5f);
		Tap("12");
		// The hint from a locked card (style 12) is still drawn at 3.8 s and gone by 4.1 s.
		Wait(3.8f);
		Assert.True(Drew("objectivee"));
		Wait(0.3f);
		Assert.False(Drew("objectivee"));
		Tap("19");
		Wait(0.5f);
		Tap("8");
		// Card 8 is the first level and is open without a key. Its scene 2 loads between 1.9 and
		// 2.1 s after the tap, and the activity indicator is started.
		Wait(1.9f);
		Assert.Equal(1, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("StartActivityIndicator", output.ToString());
	}

	[Fact]
	public void Each_card_loads_its_own_scene_once_its_key_is_written()
	{
		// Writes LevelSel2 to LevelSel7 holding 2 to 7, so every card opens, and a tap at the
		// screen centre picks the card shown.
		string keys = string.Concat(Enumerable.Range(2, 6).Select(n => $"LevelSel{n}\tint\t{n}\n"));
		int[] scenes = new int[7];
		for (int level = 1; level <= 7; level++)
		{
			Open(1, keys);
			Tap("1");
			for (int i = 1; i < level; i++)
				Tap("20");
			Wait(0.5f);
			Tap(480, 300);
			Wait(2.1f);
			scenes[level - 1] = Application.loadedLevel;
		}
		Assert.Equal(new[] { 2, 4, 6, 8, 10, 11, 12 }, scenes);
	}

	[Fact]
	public void A_card_stays_locked_until_its_key_holds_its_level_number()
	{
		// A key holding 1 rather than 2 leaves card 2 locked (style 12). Clearing scene 3 writes
		// LevelSel2 as 2, after which the card shows unlocked (style 9).
		Open(1, "LevelSel2\tint\t1\n");
		Tap("1");
		Tap("20");
		Assert.True(Drew("12") && !Drew("9"));
		Open(3);
		GameManager.enemylengthh = 6;
		Wait(2.1f);
		Tap("Nextmission");
		Wait(Frame);
		Tap("20");
		Assert.True(Drew("9") && !Drew("12"));
	}

	[Fact]
	public void Each_objective_panel_has_a_play_button_that_loads_its_scene()
	{
		string[] flags = { "start", "start1", "start2", "start3", "start4", "start5", "start6", "start7" };
		int[] scenes = new int[flags.Length];
		for (int i = 0; i < flags.Length; i++)
		{
			Open(1);
			Tap("1");
			typeof(Menucomplete).GetField(flags[i]).SetValue(Script<Menucomplete>(), true);
			// Each flag opens an objective panel whose play button sits near 0.85 by 0.95 of the
			// screen.
			Tap(0.85f * 960, 0.95f * 540);
			Wait(2.1f);
			scenes[i] = Application.loadedLevel;
		}
		Assert.Equal(new[] { 2, 4, 6, 8, 10, 11, 12, 8 }, scenes);
	}

	[Fact]
	public void More_games_and_the_banner_open_their_store_pages()
	{
		Open(1);
		Tap("2");
		Tap("27");
		Assert.Equal(new[] { "OpenURL https://play.google.com/store/apps/details?id=com.example.hunting.game",
			"OpenURL https://play.google.com/store/apps/details?id=com.example.helicopter.rescue" },
			output.ToString().Split('\n').Where(line => line.StartsWith("OpenURL")));
	}

	[Fact]
	public void Quit_and_escape_ask_first_then_yes_quits_and_no_goes_back()
	{
		Open(1);
		Tap("3");
		Assert.True(Shows("You Want To Quit?"));
		// Style 17 answers no and returns to the buttons, while style 16 answers yes and quits.
		Tap("17");
		Wait(Frame);
		Assert.True(Drew("1") && !Shows("You Want To Quit?"));
		Key(KeyCode.Escape);
		Assert.True(Shows("You Want To Quit?"));
		Tap("16");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Music_and_sound_toggles_save_their_state_into_the_next_start()
	{
		Open(1);
		Tap("6");
		Tap("4");
		Assert.Equal(0, AudioListener.volume);
		PlayerPrefs.Save();
		// Reopening through Engine.Open reloads the saved file, so the muted state and the off
		// toggles (styles 7 and 5) carry over.
		Engine.Open(Scenes.Build, prefs, 1);
		Engine.Step(Frame);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drew("7") && Drew("5"));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Tap("7");
		Tap("5");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(("True", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
	}

	[Fact]
	public void Help_covers_the_menu_until_a_tap()
	{
		Open(1);
		Script<Menucomplete>().help = true;
		Wait(1);
		Assert.True(Drew("helpimage"));
		Tap(480, 20);
		Wait(Frame);
		Assert.False(Drew("helpimage"));
	}

	[Fact]
	public void Back_from_a_cleared_level_the_menu_opens_on_the_level_select()
	{
		Open(1, "Clear\tint\t1\n");
		Wait(Frame);
		Assert.True(Drew("lvlTxt") && !Drew("1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Clear"));
		Open(1);
		Wait(Frame);
		Assert.True(Drew("1") && !Drew("lvlTxt"));
	}
}
