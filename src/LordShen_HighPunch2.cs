/*
 * Light high hit: 4 damage, stun length 15, no knockdown, knockback (5, 20).
 */
using UnityEngine;

public class LordShen_HighPunch2 : Attack {
	
	public override void Setup () {
		mKnockback = new Vector3(5.0f, 20.0f, 0.0f);
		mDamage = 4.0f;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mAttacking = true;
		mKnockdown = false;
	}
}
