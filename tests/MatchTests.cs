/*
 * Tests of how a fight ends and how the AI reads distance, each starting from Game.Fight. Round
 * tests either play to the result screen through WinRound, or set health and state on the puppets
 * directly after QuietOpponent stops the opponent acting. Each then reads DecisionState, the HUD
 * texts or the scene.
 */
using UnityEngine;
using Xunit;

public class MatchTests
{
	static void WinRound()
	{
		Game.Until(() => Game.world.stateController.state is GameplayState, 1500);
		// The round is expected to end from this key pair alone, in Po's favour, since the result
		// screen is awaited next.
		Game.Hold(2, KeyCode.Backspace, KeyCode.Z);
		// the time row counts the seconds left, the life row Po's health
		Game.Until(() => GameObject.Find("Text_TimeLeftNumber"), 1500);
		// The time-left number is the timer's seconds times 100: a timer of "42" gives "4200".
		// Adding "" makes it a string to compare with the text.
		Assert.Equal(int.Parse(Game.Get<GUIText>("Text_Timer").text) * 100 + "", Game.Get<GUIText>("Text_TimeLeftNumber").text);
		Game.Until(() => GameObject.Find("Button_Continue"), 1500);
		Assert.Null(GameObject.Find("Button_PlayAgain"));
		Game.Click("Button_Continue");
	}
	
	[Fact]
	public void TwoWonRoundsAgainstTheWolfBossLeadToItsEndingSceneWithTheScore()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF3);
		// Set after Fight, since Start inside it sets the level to 7; two wins then raise 3 to 4.
		Globals.CURRENTLEVEL = 3;
		WinRound();
		// Between rounds the round message shows before WinRound waits for gameplay again.
		Game.Until(() => Game.world.stateController.state is ShowRoundMessageState, 600);
		WinRound();
		Game.Until(() => Host.sceneName == "MinigamePreview_Wolf", 600);
		Assert.Equal(4, Globals.CURRENTLEVEL);
		Assert.True(Globals.PLAYER_SCORE > 0);
	}
	
	[Fact]
	public void TheDecisionGoesToTheHealthierPuppetAndATieToPo()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		// ChangeState is called directly, so the outcome is read at once without stepping frames.
		DecisionState lDecision = (DecisionState)Game.world.GetComponent(typeof(DecisionState));
		Fighters.po.health = 40;
		Fighters.opponent.health = 60;
		Game.world.stateController.ChangeState(lDecision);
		Assert.Same(Fighters.opponent, lDecision.winningPuppet);
		Assert.Equal(1, lDecision.rightRoundWins);
		
		// Equal health, 50 each, goes to Po.
		Fighters.po.health = 50;
		Fighters.opponent.health = 50;
		Game.world.stateController.ChangeState(lDecision);
		Assert.Same(Fighters.po, lDecision.winningPuppet);
		Assert.Equal(1, lDecision.leftRoundWins);
	}
	
	[Fact]
	public void TheTimerRunningOutEndsTheRoundAndAStunnedWinnerStillWins()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Game.Until(() => Game.Get<GUIText>("Text_Timer").text == "1", 61 * 60);
		// Po is stunned past the timer's end. With the opponent quiet both keep full health, so
		// the decision is the tie that goes to Po.
		Fighters.po.stunPuppetState.stunLength = 600;
		Fighters.po.ChangeState(Fighters.po.stunPuppetState);
		Game.Until(() => Game.world.stateController.state is DecisionState, 120);
		Assert.Equal("0", Game.Get<GUIText>("Text_Timer").text);
		Game.Until(() => Fighters.po.currentState == Fighters.po.winPuppetState, 600);
	}
}

public class AITests
{
	class DistanceProbe : AIPuppetController
	{
		public string bucket;
		protected override void OpponentAgainst() { bucket = DISTANCE_AGAINST; }
		protected override void OpponentNear() { bucket = DISTANCE_CLOSE; }
		protected override void OpponentMedium() { bucket = DISTANCE_MEDIUM; }
		protected override void OpponentFar() { bucket = DISTANCE_FAR; }
	}
	
	[Fact]
	public void TheAIActsByTheDistanceToItsOpponent()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		DistanceProbe lProbe = (DistanceProbe)Game.world.gameObject.AddComponent(typeof(DistanceProbe));
		lProbe.SetPuppet(Fighters.opponent);
		lProbe.SetOpponent(Fighters.po);
		// Each pair straddles a boundary: under 6.5 is against, 6.5 up to 10 is close, 10 up to 20
		// is medium, and 20 on is far.
		float[] lDistances = { 6.4f, 6.5f, 9.9f, 10f, 19.9f, 20f };
		string[] lBuckets = { AIPuppetController.DISTANCE_AGAINST, AIPuppetController.DISTANCE_CLOSE, AIPuppetController.DISTANCE_CLOSE,
			AIPuppetController.DISTANCE_MEDIUM, AIPuppetController.DISTANCE_MEDIUM, AIPuppetController.DISTANCE_FAR };
		for(int i = 0; i < lDistances.Length; i++)
		{
			Fighters.opponent.transform.position = Fighters.po.position + new Vector3(lDistances[i], 0, 0);
			// Execute is called on the probe alone, so only its choice of bucket is measured.
			lProbe.Execute(1);
			Assert.Equal(lBuckets[i], lProbe.bucket);
		}
	}
}
