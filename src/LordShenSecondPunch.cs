/*
 * Second hit of the punch chain, LordShen_HighPunch2 on frame 16; another Punch1 during it leads
 * to thirdPunchState near the end.
 */
using UnityEngine;

public class LordShenSecondPunch : AttackPuppetState {
    public PuppetState thirdPunchState;
    protected bool mThirdPunch;
    
	void Start () {
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        LordShen_HighPunch2 lAttack = (LordShen_HighPunch2)ScriptableObject.CreateInstance("LordShen_HighPunch2");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        mAttackFrameData[16] = lAttack;
		for (int i = 17; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
    public override void Enter()
    {
        // Reset on every entry, so a third punch must be requested again each time.
        mThirdPunch = false;
        base.Enter();
    }
    public override void Execute(int aStep)
    {
        base.Execute(aStep);
        if (mThirdPunch && mCurrentFrame >= (stateAnimationLength - 5))
        {
            puppet.ChangeState(thirdPunchState);
        }
    }
    /// <summary>
    /// Only Punch1 is handled; quarter-circle commands are ignored here, so this hit cannot be
    /// cancelled into the special.
    /// </summary>
    public override void Command(string aCommand)
    {
        if (aCommand == "Punch1")
        {
            mThirdPunch = true;
        }
    }
}
