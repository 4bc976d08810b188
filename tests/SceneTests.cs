using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void TheStoryShowsItsMessageWaitsForNextAndEndsInTheTutorial()
	{
		Game.Start("Init");
		Host.Step(2);
		// Set after Init's first frames, so the story ends in the tutorial.
		Globals.GAMEMODE = Globals.GAMEMODE_TUTORIAL;
		Host.LoadScene("StoryScene");
		Game.Until(() => Game.Get<GUIText>("Text_TextBlock").text.StartsWith("Whoa, partner."), 3000);
		// Without a click on Next, the story stays put for 600 frames.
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
		// Next is shown once the instructions are typed
		Game.Until(() => Game.Get<GUIText>("Text_Message").text != "" && Game.Get<GUITexture>("Button_Next").enabled, 1500);
		Game.Click("Button_Next");
	}
	
	static int Score()
	{
		return int.Parse(Game.Get<GUIText>("Text_Score").text);
	}
	
	[Fact]
	public void ALanternThatPoPunchesAwayScoresAndOneThatHitsHimCosts()
	{
		StartTossing("MinigameScene");
		// Up to 60 tries of 20 frames each, punching for 2 of them.
		for(int i = 0; i < 60 && Score() == 0; i++)
		{
			Game.Hold(2, KeyCode.A);
			Host.Step(18);
		}
		// One lantern punched away gives 1000; one that hits Po then brings it to 750.
		Assert.Equal(1000, Score());
		Game.Until(() => Score() == 750, 1200);
	}
	
	[Fact]
	public void ABarrelThatPoDodgesScores()
	{
		StartTossing("MinigameSceneGor");
		// Set after Start, which seeds 7.
		UnityEngine.Random.seed = 2;   // a barrel that rolls, then one that flies high
		// he jumps over the barrels that roll and ducks under the ones that fly high
		Game.Until(() => {
			GameObject barrel = GameObject.Find("Gorilla_BarrelMinigameProjectile(Clone)");
			// A barrel below y 2 and left of x 2 counts as rolling; anything else, or no barrel,
			// is ducked.
			bool rolling = barrel != null && barrel.transform.position.y < 2 && barrel.transform.position.x < 2;
			Host.Hold(rolling ? KeyCode.UpArrow : KeyCode.DownArrow);
			return Score() == 2000;
		}, 1500);
		Host.Hold();
		Assert.Equal(100, Fighters.po.health);
		
		// one that hits him costs 250, one that he blocks 1000
		Game.Until(() => Score() != 2000, 1500);
		// 2000 − 250 = 1750, and the blocked one brings it to 1750 − 1000 = 750.
		Assert.Equal(1750, Score());
		Game.Until(() => Fighters.po.currentState == Fighters.po.idleState, 300);
		Host.Hold(KeyCode.D);
		Game.Until(() => Score() != 1750, 1500);
		Host.Hold();
		Assert.Equal(750, Score());
	}
}
