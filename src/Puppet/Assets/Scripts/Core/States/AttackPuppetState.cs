/*
 * Runs an attack as a timed state. Enter takes the first frame's Attack and clears every frame's
 * blocked flag. Each Execute step then takes the Attack at that step's index, keeping the last one
 * once the steps run past the array. The state completes when the step reaches
 * stateAnimationLength. mAttackFrameData must hold at least one entry before Enter.
 */
using UnityEngine;

public class AttackPuppetState : PuppetState
{
	protected Attack[] mAttackFrameData;
	protected Attack mCurrentAttackFrameData;
	
	public Attack currentAttackFrameData
	{
		get { return mCurrentAttackFrameData; }
	}
	
	public int currentFrameNumber
	{
		get { return mCurrentFrame; }
	}
	
	public override int stateType
	{
		get { return ATTACK; }
	}
	
	public override bool holdsPuppet
	{
		get { return true; }
	}
	
	public override void Enter()
	{
		base.Enter();
		mCurrentAttackFrameData = mAttackFrameData[0];
		
		// a swing starts unblocked, so each blocked swing shows its spark
		for(int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i].hasBeenBlocked = false;
		}
	}
	
	public override void Execute(int aStep)
	{
		base.Execute(aStep);
		
		if(aStep < mAttackFrameData.Length)
		{
			mCurrentAttackFrameData = mAttackFrameData[aStep];
		}
		
		if(aStep >= stateAnimationLength)
		{
			StateComplete();
		}
	}
}
