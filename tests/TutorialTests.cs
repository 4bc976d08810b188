/*
 * Plays TutorialScene lesson by lesson. Lesson waits for the lesson's text, then until the
 * tutorial state is listening, and only then holds the keys, so they reach it while it is
 * unpaused.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static bool Listening()
	{
		BasicState lState = Game.world.stateController.state;
		// mPaused is private and read by reflection; any other state counts as not listening.
		return lState is GameplayState_Tutorial && !(bool)typeof(GameplayState_Tutorial).GetField("mPaused", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lState);
	}
	
	static void Lesson(string aText, int aFrames, params KeyCode[] aKeys)
	{
		Game.Until(() => Game.Get<GUIText>("Text_Message").text.Contains(aText), 2000);
		Game.Until(Listening, 2000);
		Game.Hold(aFrames, aKeys);
	}
	
	[Fact]
	public void EachRightMoveLeadsToTheNextLessonAndTheLastToTheInstructions()
	{
		Game.Start("TutorialScene");
		Lesson("arrow keys to walk", 10, KeyCode.RightArrow);
		Lesson("Up arrow to jump", 3, KeyCode.UpArrow);
		Lesson("A button to punch", 3, KeyCode.A);
		Lesson("Press Down + A", 3, KeyCode.DownArrow, KeyCode.A);
		Lesson("S button to kick", 3, KeyCode.S);
		Lesson("drop and kick low", 3, KeyCode.DownArrow, KeyCode.S);
		Lesson("D key to block", 10, KeyCode.D);
		Game.Hold(2, KeyCode.A);   // the right answer sets Po idle, though he turns from his block to a punch
		Assert.Same(Fighters.po.idleState, Fighters.po.currentState);
		Lesson("then press A", 3, KeyCode.DownArrow);
		// This lesson's answer is a sequence: down, down with right, right, then A.
		Game.Hold(3, KeyCode.DownArrow, KeyCode.RightArrow);
		Game.Hold(3, KeyCode.RightArrow);
		Game.Hold(2, KeyCode.A);
		Lesson("Space bar", 3, KeyCode.Space);
		// The Space lesson is the last; it leads to InstructionsScene.
		Game.Until(() => Host.sceneName == "InstructionsScene", 3000);
	}
	
	[Fact]
	public void AWrongMoveRepeatsTheLesson()
	{
		Game.Start("TutorialScene");
		Lesson("arrow keys to walk", 10, KeyCode.RightArrow);
		Lesson("Up arrow to jump", 3, KeyCode.UpArrow);
		Lesson("A button to punch", 3, KeyCode.S);
		// A wrong key clears the message before the same lesson shows again.
		Game.Until(() => Game.Get<GUIText>("Text_Message").text == "", 600);
		Lesson("A button to punch", 3, KeyCode.A);
		Game.Until(() => Game.Get<GUIText>("Text_Message").text.Contains("Press Down + A"), 2000);
	}
}
