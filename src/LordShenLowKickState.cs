/*
 * Crouching kick state with its LordShen_LowKick hit on frame 8; Execute adds nothing to the base
 * step.
 */
using UnityEngine;

public class LordShenLowKickState : AttackPuppetState {
    public GameObject dashParticlePrefab;

    void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        LordShen_LowKick lAttack = (LordShen_LowKick)ScriptableObject.CreateInstance("LordShen_LowKick");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        // Frames 0-7 are startup, 8 is the hit, and 9 through stateAnimationLength are recovery.
        mAttackFrameData[8] = lAttack;
		for (int i = 9; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
    public override void Enter()
    {
        base.Enter();
        puppet.animation.Rewind();
    }
    public override void Execute(int aStep)
    {
        base.Execute(aStep);
    }
}
