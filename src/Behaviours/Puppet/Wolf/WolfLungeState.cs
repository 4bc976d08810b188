/*
 * An attack state that stays in startup until frame 40, carries Wolf_Lunge on frames 40 to 59 and
 * recovers from frame 60, so it needs stateAnimationLength of at least 59.
 */
using UnityEngine;

public class WolfLungeState : AttackPuppetState
{
	void Start () 
	{
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		Attack wolfLunge = (Wolf_Lunge) ScriptableObject.CreateInstance("Wolf_Lunge");
		
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		for (int i = 40; i < 60; i++)
		{
			mAttackFrameData[i] = wolfLunge;
		}
		
		for (int i = 60; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter()
	{
		base.Enter();
		puppet.animation.Rewind();	
	}
	
	public override void Execute ( int aStep) 
	{
		if (aStep == 40)
        {
			// The velocity is assigned rather than added, so any earlier motion is replaced by x =
			// -100 times the facing direction and y = 20.
			this.puppet.velocity.x = -100 * this.puppet.direction;
			this.puppet.velocity.y = 20;
        }
		base.Execute(aStep);
	}
}
