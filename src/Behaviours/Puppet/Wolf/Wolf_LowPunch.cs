/*
 * Configures a high-type attack with 2 damage, priority 1, 25 stun, knockback (20, 20, 0) and
 * combo chain 0.
 */
using UnityEngine;

public class Wolf_LowPunch : Attack
{
    public Wolf_LowPunch()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(20,20,0); 
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 25;
		mAttackType = ATTACKTYPE_HIGH;
        mAttacking = true;
		mComboChain = 0;
    }
}
