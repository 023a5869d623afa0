/*
 * Tests the showroom's menus by choosing a car, clicking main-menu buttons and option buttons, and
 * then checking three things: the PlayerPrefs they save, which menu component on Menus is enabled,
 * and the printed OpenURL and LoadLevel lines. OpenFromMainMenu reloads level 0 every time, so one
 * test can open a menu again. PlayerPrefs survive the reload, and the "(on)" checks rely on that.
 */
using UnityEngine;
using Xunit;

// The showroom's menus: main menu, race and elimination options, track select and the store badge.
public class MenuTests : GameTest
{
	// Chooses the shown car with Return, which opens the main menu, and clicks one of its buttons.
	static void OpenFromMainMenu (string button)
	{
		Load(0);
		Key(KeyCode.Return);
		// Click runs two frames, so the screen the button opens has already been drawn when the
		// caller looks at it.
		Click(button);
	}

	[Fact]
	public void MainMenuSavesTheModeAndOpensItsScreen ()
	{
		OpenFromMainMenu("TEST DRIVE");
		Assert.Equal("TestDrive", PlayerPrefs.GetString("raceModePref"));
		Assert.True(Get<SceneSelect>("Menus").enabled);
		Assert.False(Get<SelectMenuGUI>("Menus").enabled);

		OpenFromMainMenu("RACE");
		Assert.Equal("Race", PlayerPrefs.GetString("raceModePref"));
		Assert.True(Get<RaceOptions>("Menus").enabled);

		OpenFromMainMenu("ELIMINATION");
		Assert.Equal("Elimination", PlayerPrefs.GetString("raceModePref"));
		Assert.True(Get<EliminationOptions>("Menus").enabled);

		OpenFromMainMenu("DOWNLOAD");
		Click("MORE GAMES");
		Assert.Contains("OpenURL http://www.taldanex.com/x-speed-race.html", Output);
		// The "\r" is stripped so the newline matches whatever line ending the console writes. The
		// "\n" makes the match stop at the end of the address, so the longer address checked above
		// cannot satisfy it.
		Assert.Contains("OpenURL http://www.taldanex.com/\n", Output.Replace("\r", ""));
	}

	[Fact]
	public void RaceOptionsSaveTheChoicesShowThemAgainAndOpenTrackSelect ()
	{
		OpenFromMainMenu("RACE");
		// A chosen option's label gets " (on)" appended. One option already shows 4 as chosen
		// before anything is clicked.
		Assert.NotNull(Control("4 (on)"));
		Click("C");
		Click("3");
		// The numeric buttons store one less than their label: 3 stores 2 opponents and 5 stores 4
		// laps. The letter C stores difficulty 1.
		Click("5");
		Assert.Equal(1, PlayerPrefs.GetInt("difficultyPrefs"));
		Assert.Equal(2, PlayerPrefs.GetInt("opponentsPrefs"));
		Assert.Equal(4, PlayerPrefs.GetInt("lapsPrefs"));

		OpenFromMainMenu("RACE");
		Assert.NotNull(Control("C (on)"));
		Assert.NotNull(Control("3 (on)"));
		Assert.NotNull(Control("5 (on)"));
		Click("RACE");
		Assert.True(Get<SceneSelect>("Menus").enabled);
		Assert.False(Get<RaceOptions>("Menus").enabled);
	}

	[Fact]
	public void EliminationModesSaveAndOpenTrackSelectWithClassAndOpponents ()
	{
		OpenFromMainMenu("ELIMINATION");
		// B stores difficulty 2 here, and the label 2 stores 1 opponent.
		Click("B");
		Click("2");
		Assert.Equal(2, PlayerPrefs.GetInt("difficultyPrefs"));
		Assert.Equal(1, PlayerPrefs.GetInt("opponentsPrefs"));
		Click("EVERY LAP ELIM");
		Assert.Equal("EveryLapElim", PlayerPrefs.GetString("elimModePref"));
		Assert.True(Get<SceneSelect>("Menus").enabled);
		Assert.False(Get<EliminationOptions>("Menus").enabled);

		OpenFromMainMenu("ELIMINATION");
		Assert.NotNull(Control("B (on)"));
		Assert.NotNull(Control("2 (on)"));
		Click("TIMED ELIM");
		Assert.Equal("TimedElim", PlayerPrefs.GetString("elimModePref"));
	}

	[Fact]
	public void TrackButtonsLoadLevelsTwoToNineAndOClosesTrackSelect ()
	{
		for (int track = 0; track < 8; track++)
		{
			OpenFromMainMenu("TEST DRIVE");
			// The eight track buttons have empty text, so they are told apart by drawing order:
			// the nth one loads level 2 + n. The main menu is reopened for each of them.
			Click("", track);
			Assert.Equal(2 + track, Application.loadedLevel);
			Assert.Contains("LoadLevel " + (2 + track), Output);
		}

		OpenFromMainMenu("TEST DRIVE");
		Key(KeyCode.O);
		Assert.False(Get<SceneSelect>("Menus").enabled);
	}

	[Fact]
	public void StoreAndSiteButtonsOpenTheirAddresses ()
	{
		Load(0);
		// These two are found by the Text recorded for them. The test expects the store address
		// exactly as the game writes it.
		Click("cwsBadge");
		Click("btnTexture");
		Assert.Contains("OpenURL https://chrome.google.com/webstore/detail/x-speed-race/YOUR_CHROME_WEBSTORE_ITEM_ID", Output);
		Assert.Contains("OpenURL http://www.seldeliagames.com/", Output);
	}
}
