/*
 * Attack data for the crouching punch: 2 damage, stun length 25, knockback (20, 20), type
 * ATTACKTYPE_HIGH.
 */
using UnityEngine;

public class LordShen_LowPunch : Attack
{
    public override void Setup()
    {
        mKnockback = new Vector3(20.0f, 20.0f, 0.0f);
        mDamage = 2.0f;
        mPriority = 1;
        mAttackType = ATTACKTYPE_HIGH;
        mStunLength = 25;
        mAttackType = ATTACKTYPE_HIGH;
        mAttacking = true;
    }
}
