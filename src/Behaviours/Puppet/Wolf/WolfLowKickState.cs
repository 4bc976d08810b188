/*
 * An attack state with one Wolf_LowKick hit on frame 10, startup before it and recovery from frame
 * 11. Enter rewinds the animation after the base setup, and Execute only defers to the base class.
 */
using UnityEngine;

public class WolfLowKickState : AttackPuppetState
{
    public GameObject dashParticlePrefab;
	void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_LowKick)ScriptableObject.CreateInstance("Wolf_LowKick");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[10] = atk;
		
		for (int i = 11; i < mAttackFrameData.Length; i++)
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
		base.Execute(aStep);
	}
}
