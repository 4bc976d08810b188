/*
 * Gorilla standing kick state. Frames 0 to 10 are startup, frames 11 to 17 share one
 * LordShen_HighKick instance as active frames, and the rest is recovery. The animation is rewound
 * on Enter.
 */
using UnityEngine;

public class GorrilaKickState : AttackPuppetState
{
	#region framedata
	private void Start()
	{
		
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_HighKick attack = (LordShen_HighKick)ScriptableObject.CreateInstance("LordShen_HighKick");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		// All seven active frames hold the same instance, so they share a single set of attack
		// values.
		mAttackFrameData[11] = attack;
		mAttackFrameData[12] = attack;
		mAttackFrameData[13] = attack;
		mAttackFrameData[14] = attack;
		mAttackFrameData[15] = attack;
		mAttackFrameData[16] = attack;
		mAttackFrameData[17] = attack;
		
		//recovery
		for(int i = 18; i < mAttackFrameData.Length; ++i)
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
}
