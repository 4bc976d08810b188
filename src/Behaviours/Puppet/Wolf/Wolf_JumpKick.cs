/*
 * Configures an air knockdown attack with 7 damage, priority 1, 25 stun and knockback (50, 40, 0).
 */
using UnityEngine;

public class Wolf_JumpKick : Attack
{
    public Wolf_JumpKick()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(50, 40, 0);
		mAttackType = ATTACKTYPE_AIR;
		mDamage = 7;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
        mAttacking = true;
    }
}
