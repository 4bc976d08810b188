/*
 * An attack state with Wolf_HighKick hits on frames 15, 16 and 17 and recovery from frame 26.
 * Frames 18 to 25 keep the ATTACKSTARTUP entry from the first loop. Enter rewinds the animation
 * after the base setup.
 */
using UnityEngine;

public class WolfTailSpinState : AttackPuppetState
{
    void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_HighKick)ScriptableObject.CreateInstance("Wolf_HighKick");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[15] = atk;
		mAttackFrameData[16] = atk;
		mAttackFrameData[17] = atk;
		
		for (int i = 26; i < mAttackFrameData.Length; i++)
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
