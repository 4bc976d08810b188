/*
 * Configures a high, anti-air knockdown attack with 4 damage, priority 1, 15 stun and knockback
 * (50, -10, 0).
 */
using UnityEngine;

public class Wolf_HighPunch3 : Attack
{
    public Wolf_HighPunch3()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(50, -10, 0);
		mDamage = 4;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mKnockdown = true;
        mAttacking = true;
		mAntiAir = true;
    }
}
