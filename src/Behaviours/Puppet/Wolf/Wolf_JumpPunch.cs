/*
 * Configures an air attack that does not knock down: 4 damage, priority 1, 25 stun, knockback (30,
 * 40, 0).
 */
using UnityEngine;

public class Wolf_JumpPunch : Attack
{
    public Wolf_JumpPunch()
    {
    }
    
    public override void Setup()
    {
		mAttackType = ATTACKTYPE_AIR;
		mKnockback = new Vector3(30, 40, 0);
		mDamage = 4;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = false;
        mAttacking = true;
    }
}
