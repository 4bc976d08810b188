using System;
using System.IO;
using UnityEngine;
using Xunit;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene of the game as the example does, with the game's static state as at a fresh start.
static class Game
{
	public static void Start(string aScene)
	{
		// Every test uses this one prefs file in the temp folder, so saved values from an earlier
		// test are reset by ResetPrefs below.
		Environment.SetEnvironmentVariable("KUNGFU_PREFS", Path.Combine(Path.GetTempPath(), "kungfufight-tests.prefs"));
		Host.Reset();
		Host.ResetPrefs();
		Globals.CURRENTLEVEL = 7;
		Globals.PLAYER_SCORE = 0;
		Globals.ROUND_SCORE = 0;
		Globals.ISMUTED = false;
		Globals.MUSIC = null;
		Globals.TUTORIAL_PLAYED = false;
		Globals.ARCADEMODE_STATE = Globals.ARCADEMODE_STATE_UNLOCKED;
		Globals.GAMEMODE = Globals.GAMEMODE_STORY;
		Globals.ARCADE_OPPONENTNAME = Globals.CHARACTER_NAME_SECRET;
		Globals.ARCADE_STAGENAME = null;
		// A fixed seed makes Unity's random choices repeat the same way on every run.
		UnityEngine.Random.seed = 7;
		Scenes.RegisterAll();
		Host.LoadScene(aScene);
	}
	
	public static void Hold(int aFrames, params KeyCode[] aKeys)
	{
		Host.Hold(aKeys);
		Host.Step(aFrames);
		// Holding no keys afterwards releases them, so the next step starts with nothing pressed.
		Host.Hold();
	}
	
	// runs frames until the condition holds (at most aFrames)
	public static void Until(System.Func<bool> aCondition, int aFrames)
	{
		// The condition is checked before each frame, so one that already holds steps no frames at
		// all.
		for(int i = 0; i < aFrames && !aCondition(); i++)
		{
			Host.Step(1);
		}
		Assert.True(aCondition(), "not reached in " + aFrames + " frames");
	}
	
	public static void Click(string aName)
	{
		Assert.True(Host.Click(aName), "no active object " + aName);
	}
	
	public static T Get<T>(string aName) where T : Component
	{
		// GameObject.Find gives null when no active object has that name, and this line then
		// throws.
		return (T)GameObject.Find(aName).GetComponent(typeof(T));
	}
	
	public static KungFuFightWorld world
	{
		get { return (KungFuFightWorld)BasicWorld.INSTANCE; }
	}
	
	// a stage after "Fight": Po on the left, the opponent on the right, the gameplay state running
	public static void Fight(string aOpponent)
	{
		Start("Init");
		Host.Step(2);
		Globals.GAMEMODE = Globals.GAMEMODE_ARCADE;
		Globals.ARCADE_OPPONENTNAME = aOpponent;
		Globals.ARCADE_STAGENAME = Globals.STAGE_NAME_1;
		Host.LoadScene("ValleyOfPeace");
		// Allows up to 60 × 20 = 1200 frames; the state is checked only every 20 frames.
		for(int i = 0; i < 60 && !(world.stateController.state is GameplayState); i++)
		{
			Host.Step(20);
		}
		Assert.IsAssignableFrom<GameplayState>(world.stateController.state);
	}
}

// Fight helpers: the opponent's AI swapped for one that sends only Blank, so a test decides what each puppet does.
static class Fighters
{
	public static Puppet po
	{
		get { return Game.world.leftPuppet; }
	}
	
	public static Puppet opponent
	{
		get { return Game.world.rightPuppet; }
	}
	
	public static void QuietOpponent()
	{
		BasicState lState = Game.world.stateController.state;
		SingleMovePuppetController lQuiet = (SingleMovePuppetController)Game.world.gameObject.AddComponent(typeof(SingleMovePuppetController));
		lQuiet.theMove = PuppetCommands.COMMAND_BLANK;   // its one move is Blank, sent once
		lQuiet.SetPuppet(opponent);
		lQuiet.SetOpponent(po);
		// aiController is a private field of the state, so renaming it breaks this helper.
		lState.GetType().GetField("aiController", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lState, lQuiet);
	}
	
	public static void FaceToFace(float aDistance)
	{
		po.transform.position = new Vector3(0, 0, 0);
		// Po stands at the origin; a negative aDistance puts the opponent on his left.
		opponent.transform.position = new Vector3(aDistance, 0, 0);
		Host.Step(1);
	}
}
