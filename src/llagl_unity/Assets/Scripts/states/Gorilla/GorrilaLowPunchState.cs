/*
 * Gorilla crouching punch state with a single active frame, 12. Quarter-circle punch commands
 * received during the state end it and pass the command back to the puppet, whose PuppetAction
 * maps them to the special state.
 */
using UnityEngine;

public class GorrilaLowPunchState : AttackPuppetState
{
	#region framedata
	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_LowPunch attack = (LordShen_LowPunch)ScriptableObject.CreateInstance("LordShen_LowPunch");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
	
		// Frames 0 to 11 are startup and 13 onward are recovery.
		mAttackFrameData[12] = attack;
		
		
		//recovery
		for(int i = 13; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	#endregion
	
	override public void Enter()
	{
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
		
	}
	
	override public void Command(string aCommand)
	{
		// StateComplete runs before the command is passed on. Other commands are ignored here.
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
		

	}
}
