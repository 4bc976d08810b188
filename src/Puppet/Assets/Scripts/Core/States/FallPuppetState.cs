/*
 * A fall that holds the puppet and completes once its step reaches stateAnimationLength.
 */
using UnityEngine;

public class FallPuppetState : PuppetState
{
	public override int stateType
	{
		get { return FALL; }
	}
	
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
