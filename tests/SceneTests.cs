using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void TheStoryShowsItsMessageWaitsForNextAndEndsInTheTutorial()
	{
		Game.Start("Init");
		Host.Step(2);
		Globals.GAMEMODE = Globals.GAMEMODE_TUTORIAL;
		Host.LoadScene("StoryScene");
		Game.Until(() => Game.Get<GUIText>("Text_TextBlock").text.StartsWith("Whoa, partner."), 3000);
		Host.Step(600);
		Assert.Equal("StoryScene", Host.sceneName);
		Game.Click("Button_Next");
		Game.Until(() => Host.sceneName == "TutorialScene", 3000);
	}
}

public class MinigameTests
{
	static void StartTossing(string aScene)
	{
		Game.Start(aScene);
		Game.Until(() => Game.Get<GUIText>("Text_Message").text.EndsWith("!"), 1500);
		Host.Step(30);
		Game.Click("Button_Next");
	}
	
	static int Score()
	{
		return int.Parse(Game.Get<GUIText>("Text_Score").text);
	}
	
	[Fact]
	public void ALanternThatPoBlocksScoresAndOneThatHitsHimCosts()
	{
		StartTossing("MinigameScene");
		Host.Hold(KeyCode.D);
		Game.Until(() => Score() == 1000, 1200);
		Host.Hold();
		Game.Until(() => Score() == 750, 1200);
	}
	
	[Fact]
	public void ABarrelThatMissesPoScores()
	{
		StartTossing("MinigameSceneGor");
		Fighters.po.transform.position = new Vector3(-30, 0, 5);
		Game.Until(() => Score() > 0, 1200);
		Assert.Equal(100, Fighters.po.health);
	}
}
