/*
 * Banana gun attack state. Its frame table fires a projectile on frames 14 and 24, recovers from
 * frame 25 on, and ignores commands while active.
 */
using UnityEngine;

public class GorillaBananaGunState : AttackProjectileState
{
	
	private void Start()
	{
		// Needs stateAnimationLength of at least 24, or the index assignments below throw. Frames
		// 15 to 23 stay startup.
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[14] = AttackProjectile.ATTACKPROJECTILE;
		mAttackFrameData[24] = AttackProjectile.ATTACKPROJECTILE;
		
		//recovery
		for(int i = 25; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	override public void Enter()
	{
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
	}
	
	
	override public void Command(string aCommand)
	{
		

	}
}
