/*
 * Skips the results screen entirely and loads the instructions scene on entry.
 */
using UnityEngine;

public class ResultsMessageState_Tutorial : KungFuFightState
{
	public override void Enter ()
	{
		Application.LoadLevel("InstructionsScene");
	}
}
