/*
 * High attack setup with knockdown and anti-air, damage 7 and combo chain 3.
 */
using UnityEngine;

public class Po_HighKick : Attack {
	// Use this for initialization
	public override void Setup () {
		mAttackType = ATTACKTYPE_HIGH;
		mKnockback = new Vector3(15, 40, 0);
		mDamage = 7;
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
		mAttacking = true;
		mAntiAir = true;
		mComboChain = 3;
	}
}
