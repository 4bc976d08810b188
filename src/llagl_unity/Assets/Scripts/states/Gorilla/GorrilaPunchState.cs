/*
 * First hit of the gorilla punch chain. A Punch1 received during the state queues the second
 * punch, which takes over five frames before the animation ends. Quarter-circle punch commands end
 * the state and pass the command back to the puppet.
 */
using UnityEngine;

public class GorrilaPunchState : AttackPuppetState
{
	public PuppetState doublePunchState;
	protected bool mSecondPunch;
	
	
	#region framedata
	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_HighPunch1 attack = (LordShen_HighPunch1)ScriptableObject.CreateInstance("LordShen_HighPunch1");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
	
		mAttackFrameData[13] = attack;
		
		
		//recovery
		for(int i = 14; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	#endregion
	
	override public void Enter()
	{
		// Cleared before base.Enter so a queued punch from an earlier use does not carry over.
		mSecondPunch = false;
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
		
	}
	
	override public void Execute(int aStep)
	{
		base.Execute(aStep);
		
		// Checked after base.Execute. For example, with stateAnimationLength 30 the chain switches
		// on frame 25 or later, and the check repeats each step until the state changes.
		if(mSecondPunch && mCurrentFrame >= stateAnimationLength-5)
		{
			puppet.ChangeState(doublePunchState);	
		}
	}
	
	override public void Command(string aCommand)
	{
		if(aCommand == "QuarterCircleHalfLeftPunch")
		{
			StateComplete();
			puppet.Command(aCommand);
		}
		
		
		if(aCommand == "QuarterCircleHalfRightPunch")
		{
			StateComplete();
			puppet.Command(aCommand);
		}
		
		if(aCommand == "Punch1")
		{
			// Only records the request. The switch waits for the frame check in Execute.
			mSecondPunch = true;
		}
	}
}
