/*
 * Menu tests: each begins with Game.Start, clicks objects by name through Host and steps frames so
 * screens can finish animating. It then checks the scene name, the globals and the text Host.Look
 * reports, which includes a line for the music playing.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BootShowsTheModeMenuAndArcadeLeadsToTheOpponents()
	{
		Game.Start("Init");
		Host.Step(60);
		Assert.Equal("ChooseYourModeScene", Host.sceneName);
		Assert.Contains("Arcade Mode Unlocked!", Host.Look());
		// Music started on boot is expected to keep playing into the opponent menu.
		Assert.Contains("audio KungFuMusic: music/game", Host.Look());
		Game.Click("Arcade");
		Host.Step(60);
		Assert.Equal("ChooseYourOpponentScene", Host.sceneName);
		Assert.Equal(Globals.GAMEMODE_ARCADE, Globals.GAMEMODE);
		Assert.Contains("audio KungFuMusic: music/game", Host.Look());
	}
	
	[Fact]
	public void LockedArcadeIgnoresClicksAndHiddenArcadeIsGone()
	{
		Game.Start("Init");
		Globals.ARCADEMODE_STATE = Globals.ARCADEMODE_STATE_LOCKED;
		// The menu is reloaded so it is built with the new arcade state.
		Host.LoadScene("ChooseYourModeScene");
		Host.Step(60);
		Assert.Contains("Enter the secret code to unlock ARCADE MODE!", Host.Look());
		// Arcade is still there when locked, so Game.Click finds it, but the scene must stay.
		Game.Click("Arcade");
		Host.Step(60);
		Assert.Equal("ChooseYourModeScene", Host.sceneName);
		
		Globals.ARCADEMODE_STATE = Globals.ARCADEMODE_STATE_HIDDEN;
		Host.LoadScene("ChooseYourModeScene");
		Host.Step(60);
		// Hidden means no active Arcade object, so Host.Click returns false.
		Assert.False(Host.Click("Arcade"));
		Assert.DoesNotContain("ARCADE", Host.Look());
	}
	
	[Fact]
	public void AOneButtonScreenIgnoresClicksWhileAnimatingInThenLoadsTheNextScene()
	{
		Game.Start("InstructionsScene");
		Game.Click("Play");
		// The first click falls while the screen animates in and is ignored.
		Host.Step(60);
		Assert.Equal("InstructionsScene", Host.sceneName);
		Game.Click("Play");
		Host.Step(60);
		Assert.Equal("ChooseYourOpponentScene", Host.sceneName);
	}
	
	[Fact]
	public void TheTrailerStopsTheMusicAndSkipPlaysItAgain()
	{
		Game.Start("Init");
		// A few frames of Init start the music, so the trailer stopping it can be seen.
		Host.Step(5);
		Host.LoadScene("TrailerScene");
		Host.Step(60);
		Assert.DoesNotContain("audio KungFuMusic", Host.Look());
		Game.Click("Skip");
		Host.Step(60);
		Assert.Equal("IntroScene", Host.sceneName);
		Assert.Contains("audio KungFuMusic", Host.Look());
	}
	
	[Fact]
	public void AnOpponentAndAStageLeadThroughTheCutsceneToTheStage()
	{
		Game.Start("Init");
		Host.Step(5);
		Host.LoadScene("ChooseYourOpponentScene");
		Host.Step(60);
		Game.Click("Wolf2");
		Host.Step(5);
		Assert.Equal(Globals.CHARACTER_NAME_WOLF2, Globals.ARCADE_OPPONENTNAME);
		Assert.Contains("Wolf 2", Host.Look());
		Game.Click("Play");
		Host.Step(90);
		Assert.Equal("ChooseYourLevelScene", Host.sceneName);
		Game.Click("Stage3");
		Game.Click("Play");
		Host.Step(90);
		Assert.Equal("Cutscene", Host.sceneName);
		Host.Step(120);
		// Stage3 gives this message; Play then loads VillageScene.
		Assert.Contains("Get Ready For Battle in\nThe Forgotten Valley", Host.Look());
		Game.Click("Play");
		Host.Step(90);
		Assert.Equal("VillageScene", Host.sceneName);
	}
	
	[Fact]
	public void OpponentsPastTheSavedLevelAreLocked()
	{
		Game.Start("Init");
		Host.Step(5);
		Globals.CURRENTLEVEL = 2;
		Host.LoadScene("ChooseYourOpponentScene");
		Host.Step(60);
		// At level 2 Wolf2 is chosen first, and Wolf3, past it, ignores clicks; the level is also
		// saved to prefs.
		Assert.Equal(Globals.CHARACTER_NAME_WOLF2, Globals.ARCADE_OPPONENTNAME);
		Game.Click("Wolf3");
		Host.Step(5);
		Assert.Equal(Globals.CHARACTER_NAME_WOLF2, Globals.ARCADE_OPPONENTNAME);
		Assert.Equal(2, PlayerPrefs.GetInt("CURRENTLEVEL"));
	}
}
