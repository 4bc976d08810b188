/*
 * A high, anti-air knockdown attack with 7 damage, priority 1, 15 stun and knockback (65, -10, 0).
 * ProcessHit adds 10 to the receiving puppet's super.
 */
using UnityEngine;

public class Wolf_ClawSuper : Attack
{
    public Wolf_ClawSuper()
    {
    }
    
    public override void Setup()
    {
		this.mKnockback = new Vector3(65, -10, 0);
		mDamage = 7;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mKnockdown = true;
        mAttacking = true;		
		mAntiAir = true;
    }
    
    public override void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet)
    {
		recievingPuppet.super += 10;
    }
}
