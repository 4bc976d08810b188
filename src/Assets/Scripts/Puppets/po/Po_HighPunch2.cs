/*
 * Second high attack setup: damage 4, stun length 20, combo chain 2.
 */
using UnityEngine;

public class Po_HighPunch2 : Attack {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(5, 20, 0);
		mDamage = 4;
		mPriority = 1;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 20;
		mAttacking = true;
		mComboChain = 2;
	}
}
