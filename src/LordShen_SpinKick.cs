/*
 * High spin kick: 7 damage, stun length 25, knockdown, anti-air, knockback (50, 40).
 */
using UnityEngine;

public class LordShen_SpinKick : Attack {

	public override void Setup () {
		mKnockback = new Vector3(50.0f, 40.0f, 0.0f);
		mDamage = 7.0f;
		mPriority = 1;
        mStunLength = 25;
		mAttackType = ATTACKTYPE_HIGH;
		mKnockdown = true;
		mAttacking = true;
        mAntiAir = true;
	}
}
