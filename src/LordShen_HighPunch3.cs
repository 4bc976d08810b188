/*
 * Heavy high hit: 7 damage, priority 10, knockdown, anti-air, knockback (80, -10).
 */
using UnityEngine;

public class LordShen_HighPunch3 : Attack {
	
	public override void Setup () {
		mKnockback = new Vector3(80.0f, -10.0f, 0.0f);
		mDamage = 7.0f;
		mPriority = 10;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 25;
		mKnockdown = true;
		mAttacking = true;
        mAntiAir = true;
	}
}
