/*
 * Low kick that knocks down and counts as anti-air: 7 damage, stun length 20, knockback (20, 48).
 */
using UnityEngine;

public class LordShen_LowKick : Attack {

    public override void Setup()
    {
        mKnockback = new Vector3(20.0f, 48.0f, 0.0f);
        mDamage = 7.0f;
		mPriority = 1;
		mAttackType = ATTACKTYPE_LOW;
		mStunLength = 20;
		mKnockdown = true;
        mAttacking = true;
        mAntiAir = true;
    }
}
