/*
 * A high attack with 2 damage, priority 10, 15 stun and knockback (-5, 0, 0). ProcessHit adds 10
 * to the receiving puppet's super.
 */
using UnityEngine;

public class Wolf_Claw : Attack
{
    public Wolf_Claw()
    {
    }
    
    public override void Setup()
    {
		this.mKnockback = new Vector3(-5, 0, 0);
		mDamage = 2;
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
