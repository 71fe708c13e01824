/*
 * Checks the menu screens through the draw log: main menu buttons and music, difficulty presets,
 * options and sound sliders, credits and controls, pause, victory and game over, and key
 * shortcuts. Play.Click asserts that a button was drawn before clicking it and then runs a frame.
 * Sliders reads the slider entries the last frame drew, each showing its value and range.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static string[] Sliders()
	{
		return Host.Drawn.Where(d => d.StartsWith("Slider")).ToArray();
	}

	[Fact]
	public void MainMenuDrawsItsButtonsAndStartsTheMusicOnce()
	{
		Play.Level();
		Play.Frames(3);
		// Buttons are checked in drawing order; only the icon button carries an explicit rect.
		Assert.Equal(new[] { "Button \"Start\"", "Button \"Options\"", "Button \"Credits\"", "Button \"Controls\"", "Button \"GuruButton\" (10, 582, 128, 128)" }, Host.Drawn.Where(d => d.StartsWith("Button")));
		Assert.Contains("Label \"Citadel of Hope\"", Host.Drawn);
		// Music is the only sound across four frames, so it starts once, and its source loops.
		Assert.Equal(new[] { "Music" }, Host.Sounds);
		Assert.True(Play.Get<AudioSource>("GuiManager").loop);
		Play.Click("GuruButton");
		// The icon button opens an address through Application.OpenURL, which the host records.
		Assert.Equal("http://studio-site.example", Host.Opened.Last());
	}

	[Fact]
	public void EachDifficultySetsEveryField()
	{
		// Each tuple lists difficulty, bulb spawn threshold, aphid damage, aphid windup, leaf
		// speed, leaf count, leaf damage, acorn life and treant windup, in the order compared
		// below.
		var presets = new (string, float, int, float, float, int, int, float, float)[]
		{
			("Squire", 8, 5, 2, 0.2f, 2, 5, 10, 3), ("Knight", 6, 10, 1, 0.3f, 3, 10, 15, 2.5f),
			("Paladin", 5, 20, 0.5f, 0.4f, 4, 20, 25, 2), ("Battlesaint", 4, 34, 0.15f, 0.5f, 5, 34, 40, 1.5f),
		};
		foreach (var p in presets)
		{
			Play.Begin(p.Item1);
			GuiManager g = GuiManager.Instance;
			Assert.Equal(p, (p.Item1, g.BulbSpawnThreshold, g.AphidDamageAlter, g.AphidWindupThreshold, g.LeafSpeed, g.LeafCountMaxAlter, g.LeafDamageAlter, g.AcornLifeTime, g.TreantWindupThreshold));
			Assert.False(g.Paused);
		}
	}

	[Fact]
	public void OptionsSlidersStayInZeroToTwoAndReturnGoesToTheMainMenu()
	{
		Play.Level();
		Play.Click("Options");
		Host.Slide(1, 5);
		Host.Slide(2, 1.5f);
		Play.Frames(1);
		// The value 5 is clamped to the 0..2 range and 1.5 is kept; the first slider sets sound
		// volume.
		Assert.Equal(new[] { "Slider 2 (0..2)", "Slider 1.5 (0..2)" }, Sliders());
		Assert.Equal(2, GuiManager.Instance.SoundVolume);
		Play.Click("Return");
		Assert.Contains("Button \"Options\"", Host.Drawn);
	}

	[Theory]
	[InlineData("Credits", "Label \"Created, Modeled and Composed By Dana\"")]
	[InlineData("Controls", "Label \"Z or Space bar to attack\"")]
	public void CreditsAndControlsShowTheirTextAndReturn(string screen, string line)
	{
		Play.Level();
		Play.Click(screen);
		Assert.Contains(line, Host.Drawn);
		Play.Click("Return");
		Assert.Equal(GuiManager.MENU_MAINMENU, GuiManager.Instance.iMenuState);
	}

	[Fact]
	public void PauseResumesOpensItsSoundScreenAndResets()
	{
		Play.Begin();
		Play.Frames(1, KeyCode.P);
		// The 400-unit square box is centred on the 1280 by 720 screen: (1280 - 400) / 2 = 440 and
		// (720 - 400) / 2 = 160.
		Assert.Contains("Box \"Paused\" (440, 160, 400, 400)", Host.Drawn);
		Play.Click("Resume");
		Assert.False(GuiManager.Instance.Paused);
		Play.Frames(1, KeyCode.P);
		Play.Click("Sound");
		// Opened from pause, the ranges are 0..4 and 0..0.5, so 9 clamps to each top. Return then
		// goes back to gameplay rather than to the main menu.
		Host.Slide(1, 9);
		Host.Slide(2, 9);
		Play.Frames(1);
		Assert.Equal(new[] { "Slider 4 (0..4)", "Slider 0.5 (0..0.5)" }, Sliders());
		Play.Click("Return");
		Assert.Equal(GuiManager.MENU_GAMEPLAY, GuiManager.Instance.iMenuState);
		GuiManager before = GuiManager.Instance;
		Play.Frames(1, KeyCode.P);
		Play.Click("Reset Game");
		// Reset builds a new manager, which starts at the main menu.
		Assert.NotSame(before, GuiManager.Instance);
		Assert.Equal(GuiManager.MENU_MAINMENU, GuiManager.Instance.iMenuState);
	}

	[Fact]
	public void SoundScreenSlidersStayInRangeAndReturnGoesToTheMainMenu()
	{
		Play.Level();
		GuiManager.Instance.iMenuState = GuiManager.MENU_SOUND;
		Host.Slide(1, -1);
		Host.Slide(2, 1);
		Play.Frames(1);
		// From the main menu the ranges are 0..2 and 0..0.25, so -1 clamps to 0 and 1 clamps to
		// 0.25.
		Assert.Equal(new[] { "Slider 0 (0..2)", "Slider 0.25 (0..0.25)" }, Sliders());
		Play.Click("Return");
		Assert.Equal(GuiManager.MENU_MAINMENU, GuiManager.Instance.iMenuState);
	}

	[Fact]
	public void ReachingTheEndZoneShowsVictoryOnceAndReturnsToStart()
	{
		Play.Begin();
		Edward.Instance.transform.position = GameObject.Find("EndZone").transform.position;
		Play.Frames(3);
		Edward.Instance.transform.position += new Vector3(0, 0, 20);
		Play.Frames(1);
		Edward.Instance.transform.position -= new Vector3(0, 0, 20);
		// Leaving and re-entering the end zone must not replay the victory sound; returning to
		// start clears GameComplete.
		Play.Frames(1);
		Assert.Contains("Box \"YourWinner\" (440, 160, 400, 400)", Host.Drawn);
		Assert.Equal(1, Host.Sounds.Count(s => s == "VictorySFX"));
		Play.Click("Return to start");
		Play.Frames(1);
		Assert.Contains("Button \"Start\"", Host.Drawn);
		Assert.False(GameObject.Find("EndZone").GetComponent<EndGame>().GameComplete);
	}

	[Fact]
	public void DeathShowsGameOverOnceAndReturnsToTheMainMenu()
	{
		Play.Begin();
		Edward.Instance.TakeDamage(100);
		Play.Frames(1);
		Edward.Instance.TakeDamage(10);
		Play.Frames(1);
		Assert.Contains("Label \"Game Over\"", Host.Drawn);
		// A second hit after death must not replay the game-over sound; returning to the main menu
		// restores full health.
		Assert.Equal(1, Host.Sounds.Count(s => s == "GameOverSFX"));
		Play.Click("Return to main menu");
		Play.Frames(1);
		Assert.Equal(100, Edward.Instance.Health);
		Assert.Contains("Button \"Start\"", Host.Drawn);
	}

	[Fact]
	public void MenuKeysOpenDifficultyPauseAndPlay()
	{
		Play.Level();
		// Return is held for one frame, followed by a keyless frame. GetKeyDown needs the key to
		// be absent the frame before, so a held key counts only once.
		Play.Frames(1, KeyCode.Return);
		Play.Frames(1);
		Assert.Equal(GuiManager.MENU_DIFFICULTY, GuiManager.Instance.iMenuState);
		Play.Click("Knight");
		// After picking a difficulty, Return opens pause, and a second fresh press resumes
		// gameplay.
		Play.Frames(1, KeyCode.Return);
		Assert.Equal(GuiManager.MENU_PAUSE, GuiManager.Instance.iMenuState);
		Play.Frames(1);
		Play.Frames(1, KeyCode.Return);
		Assert.Equal(GuiManager.MENU_GAMEPLAY, GuiManager.Instance.iMenuState);
		Play.Frames(1);
		Play.Frames(1, KeyCode.P);
		// P held across two consecutive frames is one press, so the game stays paused.
		Play.Frames(1, KeyCode.P);
		Assert.Equal(GuiManager.MENU_PAUSE, GuiManager.Instance.iMenuState);
	}
}
