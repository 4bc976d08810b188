/*
 * Configures a super-type, anti-air knockdown attack: 30 damage, priority 1, 25 stun, knockback
 * (60, 40, 0), combo chain 4. ProcessHit is overridden to do nothing on a hit.
 */
using UnityEngine;

public class Wolf_Lunge : Attack
{
    public Wolf_Lunge()
    {
    }
    
    public override void Setup()
    {
		mAttackType = ATTACKTYPE_SUPER;
		mKnockback = new Vector3(60, 40, 0);
		mDamage = 30;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
        mAttacking = true;
		mAntiAir = true;
		mComboChain = 4;
    }
    
    public override void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet)
    {

    }
}
