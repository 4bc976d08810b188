/*
 * Air punch: 7 damage, stun length 25, knockdown, knockback (15, 40).
 */
using UnityEngine;

public class LordShen_JumpPunch : Attack {
	
	public override void Setup () {
		mAttackType = ATTACKTYPE_AIR;
		mKnockback = new Vector3(15.0f, 40.0f, 0.0f);
		mDamage = 7.0f;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
		mAttacking = true;
	}
}
