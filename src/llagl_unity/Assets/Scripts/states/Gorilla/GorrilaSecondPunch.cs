/*
 * Second hit of the punch chain, active on frame 16. A Punch1 received during the state switches
 * to thirdPunchState once mCurrentFrame reaches stateAnimationLength minus 5.
 */
using UnityEngine;

public class GorrilaSecondPunch : AttackPuppetState
{
	public PuppetState thirdPunchState;
	
	protected bool mThirdPunch;
	
	#region framedata
	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength + 1];	
		LordShen_HighPunch2 attack = (LordShen_HighPunch2)ScriptableObject.CreateInstance("LordShen_HighPunch2");
		
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		
		mAttackFrameData[16] = attack;
		
		
		//recovery
		for(int i = 17; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	#endregion
	
	override public void Enter()
	{
		// Reset on each entry so only a Punch1 pressed during this hit continues the chain.
		mThirdPunch = false;
		base.Enter();
	}
	
	override public void Execute(int aStep)
	{
		base.Execute(aStep);
		
		if(mThirdPunch && mCurrentFrame >= stateAnimationLength-5)
		{
			puppet.ChangeState(thirdPunchState);	
		}
	}
	
	/// <summary>
	/// Only Punch1 is handled. Quarter-circle commands are ignored in this hit.
	/// </summary>
	override public void Command(string aCommand)
	{	
		if(aCommand == "Punch1")
		{
			mThirdPunch = true;
		}
	}
}
