/*
 * High attack setup with knockdown, damage 7, stun length 25 and combo chain 3.
 */
using UnityEngine;

public class Po_HighPunch3 : Attack {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(20, 20, 0);
		mDamage = 7;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 25;
		mKnockdown = true;
		mAttacking = true;
		mComboChain = 3;
	}
}
