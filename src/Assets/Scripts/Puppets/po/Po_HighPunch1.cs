/*
 * High attack setup: damage 2, stun length 15, combo chain 1, purely vertical knockback.
 */
using UnityEngine;

public class Po_HighPunch1 : Attack {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(0, 20, 0);
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mAttacking = true;
		mComboChain = 1;
	}
}
