/*
 * An attack state where Wolf_HighPunch2 is active on frames 7 and 8, with recovery from frame 9. A
 * Punch1 command received during the state moves the puppet to thirdPunchState near the end.
 * Command handles only Punch1 and does not call the base.
 */
using UnityEngine;

public class WolfSecondPunch : AttackPuppetState
{
    public PuppetState thirdPunchState;
    protected bool mThirdPunch;
	// Use this for initialization
	void Start () 
	{
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_HighPunch2)ScriptableObject.CreateInstance("Wolf_HighPunch2");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }

        mAttackFrameData[7] = atk;
        mAttackFrameData[8] = atk;


        for (int i = 9; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
        }
	}

	public override void Execute(int aStep)
	{
		if (aStep == 3)
		{
			// On step 3 the puppet gets a push of 15 along x against its facing direction.
			puppet.velocity.x -= 15 * puppet.direction;
		}
		// This works like the first punch's chaining. For example, with stateAnimationLength 16, a
		// buffered Punch1 switches state from step 11 on.
		if (mThirdPunch && aStep >= stateAnimationLength - 5)
		{
			puppet.ChangeState(thirdPunchState);
		}
		
		
		
		base.Execute(aStep);
	}
	
	public override void Enter()
	{
	    mThirdPunch = false;
	    base.Enter();
	}
	
	public override void Command (string aCommand)
	{
	    if(aCommand == "Punch1")
	    {
	        mThirdPunch = true;
	    }
	}
}
