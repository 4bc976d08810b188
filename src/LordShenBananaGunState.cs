/*
 * Projectile attack state that marks frames 14 and 24 as shots and ignores commands while it
 * plays.
 */
using UnityEngine;

public class LordShenBananaGunState : AttackProjectileState
{
    void Start()
    {
        // One slot per frame from 0 to stateAnimationLength; the fixed indexes need a length of at
        // least 24.
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        mAttackFrameData[14] = AttackProjectile.ATTACKPROJECTILE;
        mAttackFrameData[24] = AttackProjectile.ATTACKPROJECTILE;
        for (int i = 25; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
        }
    }

    public override void Enter()
    {
		base.Enter ();
        puppet.animation.Rewind();
    }
    public override void Command(string aCommand)
    {
    }
}
