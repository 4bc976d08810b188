/*
 * Drives whole fights through the host and checks their results. Most tests start a fight, quiet
 * the opponent, place the fighters, hold keys for some frames, step the host, and then check
 * states, health, super and what Host.Look reports. PuppetRuleTests instead builds attacks by
 * class name and passes them straight to a puppet's WillHit and IncommingHit. Within each test the
 * order of calls matters, because each check starts from whatever state the earlier frames left
 * behind.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class FightTests
{
	[Fact]
	public void APunchThatReachesTheOpponentLowersItsHealthAndRaisesPosSuper()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Fighters.FaceToFace(5);
		Game.Hold(3, KeyCode.A);
		// This check comes right after the hold and before any further stepping, so it sees the
		// punch state as the attack begins.
		Assert.Same(Fighters.po.standingPunchState, Fighters.po.currentState);
		Host.Step(30);
		Assert.True(Fighters.opponent.health < 100);
		Assert.True(Fighters.po.super > 0);
		Assert.Contains("Effect_HitSpark", Host.Look());
		Host.Step(30);
		// The super bar is only looked for after another 30 frames have passed since the spark
		// check.
		Assert.Contains("SuperBar_Left", Host.Look());
	}
	
	[Fact]
	public void AStandingBlockStopsAHighAttackButNotASweep()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Fighters.FaceToFace(5);
		Fighters.opponent.ChangeState(Fighters.opponent.blockPuppetState);
		Game.Hold(3, KeyCode.A);
		Host.Step(30);
		Assert.Equal(100, Fighters.opponent.health);
		Assert.Contains("Effect_BlockedSpark", Host.Look());
		
		// every blocked swing shows its spark, not only the attack's first
		Host.Step(60);
		// The first spark must be gone after 60 more frames, so the next spark check can pass only
		// on a spark from the second blocked swing.
		Assert.DoesNotContain("Effect_BlockedSpark", Host.Look());
		Fighters.FaceToFace(5);
		Fighters.opponent.ChangeState(Fighters.opponent.blockPuppetState);
		Game.Hold(3, KeyCode.A);
		Host.Step(30);
		Assert.Contains("Effect_BlockedSpark", Host.Look());
		
		Fighters.FaceToFace(5);
		Fighters.opponent.ChangeState(Fighters.opponent.blockPuppetState);
		int lBlockScore = Fighters.opponent.score;
		// The opponent is still in the standing block state, while DownArrow with S starts a
		// crouching kick.
		Game.Hold(3, KeyCode.DownArrow, KeyCode.S);
		Assert.Same(Fighters.po.crouchingKickState, Fighters.po.currentState);
		Host.Step(40);
		Assert.True(Fighters.opponent.health < 100);
		Assert.Equal(lBlockScore, Fighters.opponent.score);   // a hit, not a block too
	}
	
	[Fact]
	public void KeysMakeCombosFromTheReducedKeyList()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		// Down, down-right, right, then punch, held three, three, three and two frames, must give
		// the spinning kick.
		Game.Hold(3, KeyCode.DownArrow);
		Game.Hold(3, KeyCode.DownArrow, KeyCode.RightArrow);
		Game.Hold(3, KeyCode.RightArrow);
		Game.Hold(2, KeyCode.A);
		Assert.Same(((PoPuppet)Fighters.po).spinningKickState, Fighters.po.currentState);
		Assert.True(Rises(Fighters.po));
		Host.Step(120);
		
		// Two separate LeftArrow taps with a gap between them give a dash.
		Game.Hold(3, KeyCode.LeftArrow);
		Host.Step(3);
		Game.Hold(3, KeyCode.LeftArrow);
		Host.Step(2);
		Assert.Same(Fighters.po.dashPuppetState, Fighters.po.currentState);
		Host.Step(120);
		
		// A single LeftArrow hold only moves, and two frames with no keys return to idle.
		Game.Hold(3, KeyCode.LeftArrow);
		Assert.Same(Fighters.po.movePuppetState, Fighters.po.currentState);
		Host.Step(2);
		Assert.Same(Fighters.po.idleState, Fighters.po.currentState);
	}
	
	// a move's hop lifts the puppet whichever way it faces: Po on the left faces +x, and so does an opponent on his left
	[Fact]
	public void AMovesHopLiftsThePuppetWhicheverWayItFaces()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Game.Hold(3, KeyCode.DownArrow, KeyCode.S);
		Assert.True(Rises(Fighters.po));
		Host.Step(60);
		// Super is filled to 100 before Space, so the super move starts.
		Fighters.po.super = 100;
		Game.Hold(2, KeyCode.Space);
		Assert.True(Rises(Fighters.po));
		foreach(string lOpponent in new string[] { Globals.CHARACTER_NAME_GORRILA1, Globals.CHARACTER_NAME_GORRILA3, Globals.CHARACTER_NAME_SECRET })
		{
			Game.Fight(lOpponent);
			Fighters.QuietOpponent();
			Fighters.FaceToFace(-8);
			Fighters.opponent.Command("Super");
			Assert.True(Rises(Fighters.opponent), lOpponent);
		}
	}
	
	/// <summary>
	/// Steps one frame at a time, for at most 60 frames, and stops early once y reaches 0.5. For
	/// example, a puppet reaching y 0.6 at frame 12 ends the loop there and gives true, while one
	/// still below 0.5 after 60 frames gives false.
	/// </summary>
	static bool Rises(Puppet aPuppet)
	{
		for(int i = 0; i < 60 && aPuppet.position.y < 0.5f; i++)
		{
			Host.Step(1);
		}
		return aPuppet.position.y >= 0.5f;
	}
	
	[Fact]
	public void TheComboReaderMatchesAPatternOnlyInOrder()
	{
		PuppetCommands.ResetCombos();
		ArrayList lKeys = new ArrayList();
		foreach(int lKey in new int[] { PuppetCommands.KEY_BLANK, PuppetCommands.KEY_DIRECTION_DOWN, PuppetCommands.KEY_DIRECTION_LEFTDOWN, PuppetCommands.KEY_ACTION_PUNCH1LEFTDOWN })
		{
			lKeys.Add(lKey);
		}
		Assert.True(ArrayListHelper.ArrayHasPattern(lKeys, PuppetCommands.MOVE_QUARTERCIRCLELEFTPUNCH2));
		Assert.False(ArrayListHelper.ArrayHasPattern(lKeys, PuppetCommands.MOVE_QUARTERCIRCLERIGHTPUNCH2));
		// Reversing keeps the same four keys in another order, so the failed match shows that
		// order decides.
		lKeys.Reverse();
		Assert.False(ArrayListHelper.ArrayHasPattern(lKeys, PuppetCommands.MOVE_QUARTERCIRCLELEFTPUNCH2));
	}
}

public class PuppetRuleTests
{
	static Attack Make(string aAttack)
	{
		// CreateInstance looks the class up by name; with no such class it logs an error and
		// returns null, and the cast then gives null without throwing.
		return (Attack)ScriptableObject.CreateInstance(aAttack);
	}
	
	[Fact]
	public void ABlockStopsOnlyTheAttacksOfItsHeight()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Puppet lWolf = Fighters.opponent;
		Assert.True(lWolf.WillHit(Make("Po_HighPunch1")));
		lWolf.ChangeState(lWolf.blockPuppetState);
		Assert.False(lWolf.WillHit(Make("Po_HighPunch1")));
		Assert.False(lWolf.WillHit(Make("Po_JumpKick")));
		Assert.True(lWolf.WillHit(Make("Po_LowKick")));
		lWolf.ChangeState(lWolf.blockLowPuppetState);
		Assert.False(lWolf.WillHit(Make("Po_LowKick")));
		Assert.True(lWolf.WillHit(Make("Po_HighPunch1")));
		
		// The low block is active, so this low kick is blocked and health stays at 100.
		lWolf.IncommingHit(Make("Po_LowKick"));
		Assert.Equal(100, lWolf.health);
	}
	
	[Fact]
	public void AHitStunsOrKnocksDownAndTheLastOneEndsTheRound()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Puppet lWolf = Fighters.opponent;
		lWolf.IncommingHit(Make("Po_HighPunch1"));
		Assert.Equal(PuppetState.STUNNED, lWolf.currentState.stateType);
		Assert.Equal(98, lWolf.health);
		// A command given while stunned leaves the wolf stunned; after 40 frames it is idle and
		// the same command starts a punch.
		lWolf.Command("Punch1");
		Assert.Equal(PuppetState.STUNNED, lWolf.currentState.stateType);
		Host.Step(40);
		Assert.Same(lWolf.idleState, lWolf.currentState);
		lWolf.Command("Punch1");
		Assert.Same(lWolf.standingPunchState, lWolf.currentState);
		
		lWolf.IncommingHit(Make("Po_SuperHit"));
		lWolf.IncommingHit(Make("Po_SuperHit"));
		Assert.Equal(PuppetState.FALL, lWolf.currentState.stateType);
		Assert.Equal(40, lWolf.velocity.y);
		
		// With health at 1, the next punch brings it to 0 and must hand the world over to
		// DecisionState.
		lWolf.health = 1;
		lWolf.IncommingHit(Make("Po_HighPunch1"));
		Assert.Equal(0, lWolf.health);
		Assert.IsType<DecisionState>(Game.world.stateController.state);
		
		// a projectile still flying at the KO does not knock the winner out of his win
		Game.Until(() => Fighters.po.currentState == Fighters.po.winPuppetState, 600);
		Fighters.po.IncommingHit(Make("Po_HighPunch2"));
		Assert.Same(Fighters.po.winPuppetState, Fighters.po.currentState);
		Assert.Equal(100, Fighters.po.health);
	}
	
	[Fact]
	public void AnAirPunchLandsOnce()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Fighters.QuietOpponent();
		Fighters.FaceToFace(5);
		Game.Hold(3, KeyCode.UpArrow, KeyCode.RightArrow);
		Host.Step(6);
		Game.Hold(2, KeyCode.A);
		Host.Step(60);
		// The expected health comes from the attack's own damage field, so the check fits any
		// damage value and fails if the punch lands twice.
		Assert.Equal(100 - Make("Po_JumpPunch").damage, Fighters.opponent.health);
		
		// a blocked one ends too: it is blocked once, as a blocked ground punch is (each block gives the attacker super)
		Fighters.FaceToFace(5);
		Fighters.opponent.ChangeState(Fighters.opponent.blockPuppetState);
		float lSuper = Fighters.po.super;
		Game.Hold(3, KeyCode.A);
		Host.Step(60);
		// This is the super one blocked ground punch gives, which is the unit for the final check.
		float lGroundBlock = Fighters.po.super - lSuper;
		Fighters.FaceToFace(5);
		Fighters.opponent.ChangeState(Fighters.opponent.blockPuppetState);
		Game.Hold(3, KeyCode.UpArrow, KeyCode.RightArrow);
		Host.Step(6);
		Game.Hold(2, KeyCode.A);
		Host.Step(60);
		// If a block gives 3, super goes from lSuper to lSuper + 6 after both punches, so the air
		// punch counted as exactly one block.
		Assert.Equal(lSuper + 2 * lGroundBlock, Fighters.po.super);
	}
}
