/*
 * A lateral move at speed 36 that holds the puppet and completes after 15 steps.
 */
using UnityEngine;

public class DashLateralMovePuppetState : LateralMovePuppetState
{
	public DashLateralMovePuppetState()
	{
		speed = 36;
		stateAnimationLength = 15;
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
