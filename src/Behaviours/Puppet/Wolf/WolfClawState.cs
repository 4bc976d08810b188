/*
 * An attack state with Wolf_Claw hits on frames 5, 15, 25, 35 and 40 and a Wolf_ClawSuper hit on
 * frame 55, recovering from frame 56. Steps 3 and 50 each push the puppet along x against its
 * facing direction, by 25 and 35.
 */
using UnityEngine;

public class WolfClawState : AttackPuppetState
{
    void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_Claw)ScriptableObject.CreateInstance("Wolf_Claw");
        Attack super = (Wolf_ClawSuper)ScriptableObject.CreateInstance("Wolf_ClawSuper");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		
		// Frames between the listed hits keep the ATTACKSTARTUP entry from the first loop.
		mAttackFrameData[5] = atk;
		mAttackFrameData[15] = atk;
		mAttackFrameData[25] = atk;
		mAttackFrameData[35] = atk;
		mAttackFrameData[40] = atk;
		mAttackFrameData[55] = super;
		
		
		for (int i = 56; i < mAttackFrameData.Length; i++)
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
        if (aStep == 3)
        {
			puppet.velocity.x -= 25 * puppet.direction;
        }
        if (aStep == 50)
        {
			puppet.velocity.x -= 35 * puppet.direction;
        }
		base.Execute(aStep);
	}
}
