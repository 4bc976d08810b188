/*
 * An attack state where Wolf_HighPunch3 is active on frames 10 to 14, with startup before it and
 * recovery from frame 15. Each entry clears mThirdPunch before the base setup.
 */
using UnityEngine;

public class WolfThirdPunch : AttackPuppetState
{
    protected bool mThirdPunch;
	// Use this for initialization
	void Start () 
	{
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk3 = (Wolf_HighPunch3)ScriptableObject.CreateInstance("Wolf_HighPunch3");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }

        mAttackFrameData[10] = atk3;
        mAttackFrameData[11] = atk3;
        mAttackFrameData[12] = atk3;
        mAttackFrameData[13] = atk3;
        mAttackFrameData[14] = atk3;

        for (int i = 15; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
        }
	}

	public override void Execute(int aStep)
	{
		// This test reads mCurrentFrame, not aStep, so the push of 25 against the facing direction
		// happens whenever the base class's current frame equals 6.
		if (mCurrentFrame == 6)
		{
			puppet.velocity.x -= 25 * puppet.direction;
		}		
		
		
		base.Execute(aStep);
	}
	
	public override void Enter()
	{
	    mThirdPunch = false;
	    base.Enter();
	}
}
