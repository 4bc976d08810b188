/*
 * Standing kick whose one LordShen_HighKick hit is frame 10, with startup before it and recovery
 * after.
 */
using UnityEngine;

public class LordShenKickState : AttackPuppetState {
    
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
        LordShen_HighKick lAttack = (LordShen_HighKick)ScriptableObject.CreateInstance("LordShen_HighKick");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        mAttackFrameData[10] = lAttack;
		for (int i = 11; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
    public override void Enter()
    {
        base.Enter();
        // Rewinding after base.Enter restarts the animation from its first frame on every entry.
        puppet.animation.Rewind();
    }
}
