/*
 * A state that holds the puppet and completes once the step reaches its animation length.
 */
using UnityEngine;

public class OpenPuppetState : PuppetState
{
	public override bool holdsPuppet
	{
		get { return true; }
	}
	
	public override void Execute(int aStep)
	{
		base.Execute(aStep);
		
		if(aStep >= stateAnimationLength)
		{
			StateComplete();
		}
	}
}
