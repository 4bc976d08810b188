/*
 * Configures a high attack that deals no damage, with priority 10, 15 stun and knockback (35, 0,
 * 0). ProcessHit adds 10 to the receiving puppet's super.
 */
using UnityEngine;

public class Wolf_Lantern : Attack
{
    public Wolf_Lantern()
    {
    }
    
    public override void Setup()
    {
		this.mKnockback = new Vector3(35, 0, 0);
		mDamage = 0;
		mPriority = 10;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
        mAttacking = true;		
    }
    
    public override void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet)
    {
		recievingPuppet.super += 10;
    }
}
