/*
 * An attack state with one Wolf_HighKick hit on frame 12, startup before it and recovery from
 * frame 13. Enter rewinds the animation after the base setup runs.
 */
using UnityEngine;

public class WolfKickState : AttackPuppetState
{
    void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_HighKick)ScriptableObject.CreateInstance("Wolf_HighKick");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[12] = atk;
		
		for (int i = 13; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter()
	{
		base.Enter();
		puppet.animation.Rewind();

	}

}
