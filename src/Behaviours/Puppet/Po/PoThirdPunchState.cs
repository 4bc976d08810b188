/*
 * An attack state with a single Po_HighPunch3 hit on frame 10, startup before it and recovery from
 * frame 11 on. On step 3 it adds 15 times the negated facing direction to the puppet's x velocity.
 */
using UnityEngine;

public class PoThirdPunchState : AttackPuppetState
{
    protected bool mThirdPunch;
	// Use this for initialization
	void Start () 
	{
		mAttackFrameData = new Attack[ stateAnimationLength + 1] ;
		Attack atk3 = (Po_HighPunch3)ScriptableObject.CreateInstance("Po_HighPunch3");
		
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[10] = atk3;
		
		
		for (int i = 11; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
		
	}

	public override void Execute(int aStep)
	{
        if (aStep == 3)
        {
			puppet.velocity.x -= 15 * puppet.direction;
        }
		
		
		
		base.Execute(aStep);
	}
	
	public override void Enter()
	{
	    mThirdPunch = false;
	    base.Enter();
	}
}
