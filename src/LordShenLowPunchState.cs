/*
 * Crouching punch with a LordShen_LowPunch hit on frame 12 that can be cancelled into the special
 * move.
 */
using UnityEngine;

public class LordShenLowPunchState : AttackPuppetState {
    
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        LordShen_LowPunch lAttack = (LordShen_LowPunch)ScriptableObject.CreateInstance("LordShen_LowPunch");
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
        base.Enter();
        puppet.animation.Rewind();
    }
    /// <summary>
    /// Either quarter-circle command first completes this state, then re-sends the command, which
    /// LordShenPuppet maps to specialState; every other command is ignored while the punch plays.
    /// </summary>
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
    }

}
