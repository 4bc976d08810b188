/*
 * An attack state with a Wolf_HighPunch1 hit on frame 9 and recovery from frame 10. A Punch1
 * command received during the state moves the puppet to doublePunchState near the end.
 */
using UnityEngine;

public class WolfPunchState : AttackPuppetState
{
    public PuppetState doublePunchState;
    
    protected bool mSecondPunch;
	void Start () 
	{
		mAttackFrameData = new Attack[ stateAnimationLength + 1] ;
		Attack atk = (Wolf_HighPunch1)ScriptableObject.CreateInstance("Wolf_HighPunch1");
		
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[9] = atk;
		
		for (int i = 10; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
		
	}
	
	public override void Enter()
	{
	    // Clearing the flag on each entry keeps a Punch1 from an earlier use from chaining this
	    // time.
	    mSecondPunch = false;
		base.Enter();
		puppet.animation.Rewind();

	}

	public override void Execute(int aStep)
	{
		// Once Punch1 has arrived, the switch happens on any step in the last five frames. For
		// example, with stateAnimationLength 20, it happens from step 15 on.
		if (mSecondPunch && aStep >= stateAnimationLength - 5)
		{
			puppet.ChangeState(doublePunchState);
		}
    	base.Execute(aStep);
	}
	
	public override void Command (string aCommand)
	{
	    // Only Punch1 is handled here, and base.Command is not called for any command.
	    if(aCommand == "Punch1")
	    {
	        mSecondPunch = true;
	    }
	}
}
