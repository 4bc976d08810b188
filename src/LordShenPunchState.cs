/*
 * First hit of the standing punch chain, on frame 12. A Punch1 received during the state queues
 * doublePunchState, which is taken near the end of the animation, and quarter-circle commands
 * cancel into the special.
 */
using UnityEngine;

public class LordShenPunchState : AttackPuppetState {
    public PuppetState doublePunchState;
    protected bool mSecondPunch;
    
	void Start () {
	
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        LordShen_HighPunch1 lAttack = (LordShen_HighPunch1)ScriptableObject.CreateInstance("LordShen_HighPunch1");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        mAttackFrameData[12] = lAttack;
		for (int i = 13; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
    public override void Enter()
    {
        // Cleared before base.Enter so a Punch1 from an earlier use cannot chain this one.
        mSecondPunch = false;
        base.Enter();
        puppet.animation.Rewind();
    }
    public override void Execute(int aStep)
    {
        base.Execute (aStep);
        // Checked after the base step; with stateAnimationLength 30, the switch happens once
        // mCurrentFrame reaches 25.
        if (mSecondPunch && mCurrentFrame >= (stateAnimationLength - 5))
        {
            puppet.ChangeState(doublePunchState);
        }
    }
    public override void Command(string aCommand)
    {
        if (aCommand == "QuarterCircleHalfLeftPunch")
        {
            StateComplete();
            puppet.Command(aCommand);
        }
        if (aCommand == "QuarterCircleHalfRightPunch")
        {
            StateComplete();
            puppet.Command(aCommand);
        }
        if (aCommand == "Punch1")
        {
            mSecondPunch = true;
        }
    }
}
