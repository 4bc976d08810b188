/*
 * Configures a high, anti-air knockdown attack with 4 damage, priority 1, 25 stun and knockback
 * (50, 40, 0).
 */
using UnityEngine;

public class Wolf_SpinKick : Attack
{
    public Wolf_SpinKick()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(50, 40, 0);
		mDamage = 4;
		mPriority = 1;
		mStunLength = 25;
		mAttackType = ATTACKTYPE_HIGH;
		mKnockdown = true;
        mAttacking = true;
		mAntiAir = true;
    }
}
