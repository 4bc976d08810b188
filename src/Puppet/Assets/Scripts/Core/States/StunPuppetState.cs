/*
 * A stun that holds the puppet for stunLength steps, low by default, then completes.
 */
using UnityEngine;

public class StunPuppetState : PuppetState
{
	public int stunLength = Attack.STUN_LOW;
	
	public override int stateType
	{
		get { return STUNNED; }
	}
	
	public override bool holdsPuppet
	{
		get { return true; }
	}
	
	public override void Execute(int aStep)
	{
		base.Execute(aStep);
		
		if(aStep >= stunLength)
		{
			StateComplete();
		}
	}
}
