/*
 * Air attack setup with knockdown, upward knockback and combo chain 0.
 */
using UnityEngine;

public class Po_JumpKick : Attack {
	// Use this for initialization
	public override void Setup () {
		mAttackType = ATTACKTYPE_AIR;
		mKnockback = new Vector3(15, 40, 0);
		mDamage = 7;
		mPriority = 1;
		mStunLength = 15;
		mKnockdown = true;
		mAttacking = true;
		mComboChain = 0;
	}
}
