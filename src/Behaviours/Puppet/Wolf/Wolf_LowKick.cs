/*
 * Configures a low knockdown attack with 2 damage, priority 1, 20 stun and knockback (40, 30, 0).
 */
using UnityEngine;

public class Wolf_LowKick : Attack
{
    public Wolf_LowKick()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(40, 30, 0);
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_LOW;
		mStunLength = 20;
		mKnockdown = true;
        mAttacking = true;
    }
}
