/*
 * Configures a high attack with 2 damage, priority 1, 15 stun and knockback (5, 20, 0).
 */
using UnityEngine;

public class Wolf_HighPunch2 : Attack
{
    public Wolf_HighPunch2()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(5, 20, 0);
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
        mAttacking = true;
    }
}
