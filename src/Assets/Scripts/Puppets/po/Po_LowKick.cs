/*
 * Low attack setup with knockdown, damage 2, stun length 20 and knockback (40, 30, 0).
 */
using UnityEngine;

public class Po_LowKick : Attack {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(40, 30, 0);
		mDamage = 2;
		mPriority = 1;
		mAttackType = ATTACKTYPE_LOW;
		mStunLength = 20;
		mKnockdown = true;
		mAttacking = true;
		mComboChain = 0;
	}
}
