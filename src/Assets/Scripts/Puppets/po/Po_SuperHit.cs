/*
 * Super attack setup: priority 10 against 1 for every other Po attack, damage 10, knockdown and
 * anti-air.
 */
using UnityEngine;

public class Po_SuperHit : AttackSuper {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(50, 40, 0);
		mDamage = 10;
		mPriority = 10;
		mStunLength = 25;
		mAttackType = ATTACKTYPE_SUPER;
		mKnockdown = true;
		mAttacking = true;
		mAntiAir = true;
		mComboChain = 3;
	}
}
