/*
 * The lose state, which only marks the puppet as held.
 */
using UnityEngine;

public class LosePuppetState : PuppetState
{
	public override bool holdsPuppet
	{
		get { return true; }
	}
}
