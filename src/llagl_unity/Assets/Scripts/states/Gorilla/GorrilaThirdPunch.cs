/*
 * Final hit of the punch chain. The puppet lunges on frame 60, frames 65 to 70 are active with one
 * shared attack instance, and recovery starts at frame 71.
 */
using UnityEngine;

public class GorrilaThirdPunch : AttackPuppetState
	
{
	
	protected bool mThirdPunch;
	#region framedata
	private void Start()
	{
		// Needs stateAnimationLength of at least 70, or the fixed indices below throw.
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_HighPunch3 attack = (LordShen_HighPunch3)ScriptableObject.CreateInstance("LordShen_HighPunch3");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		//we are in the vamp loop we want to attack
		mAttackFrameData[65] = attack;
		
		mAttackFrameData[66] = attack;
		
		mAttackFrameData[67] = attack;
		
		mAttackFrameData[68] = attack;
		
		mAttackFrameData[69] = attack;
		
		mAttackFrameData[70] = attack;
		
		//recovery
		for(int i = 71; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	#endregion
	
	override public void Enter()
	{
		mThirdPunch = false;
		base.Enter();
	}
	
	override public void Execute(int aStep)
	{
		
		// Tested before base.Execute, so it uses the frame value held at the start of this step.
		if(mCurrentFrame == 60)
		{
			// Subtracts 50 times the puppet direction, the same sign convention the charge and
			// handstand states use for their forward push.
			puppet.velocity.x -= 50 * puppet.direction;
        }
		
		
		base.Execute(aStep);
	}
}
