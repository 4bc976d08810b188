/*
 * Configures a high attack with 2 damage, priority 1, 25 stun and knockback (20, 20, 0).
 */
using UnityEngine;

public class Wolf_HighPunch1 : Attack
{
    public Wolf_HighPunch1()
    {
    }
    
    public override void Setup()
    {
		this.mKnockback = new Vector3(20, 20, 0);
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 25;
        mAttacking = true;
    }
}
