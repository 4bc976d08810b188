/*
 * Configures a high, anti-air knockdown attack: 4 damage, priority 1, 25 stun, knockback (50, 40,
 * 0), combo chain 1.
 */
using UnityEngine;

public class Wolf_HighKick : Attack
{
    public Wolf_HighKick()
    {
    }
    
    public override void Setup()
    {
		mAttackType = ATTACKTYPE_HIGH;
		mKnockback = new Vector3(50, 40, 0);
		mDamage = 4;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
        mAttacking = true;
		mAntiAir = true;
		mComboChain = 1;
    }
}
