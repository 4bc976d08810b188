/*
 * The win state, which only marks the puppet as held.
 */
using UnityEngine;

public class WinPuppetState : PuppetState
{
	public override bool holdsPuppet
	{
		get { return true; }
	}
}
