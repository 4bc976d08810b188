/*
 * Spin kick attack setup with knockdown and anti-air; ProcessHit only forwards to the base, so
 * hits resolve as in the base Attack.
 */
using UnityEngine;

public class Po_SpinKick : Attack {
	// Use this for initialization
	public override void Setup () {
		mKnockback = new Vector3(50, 40, 0);
		mDamage = 7;
		mPriority = 1;
		mStunLength = 25;
		mAttackType = ATTACKTYPE_HIGH;
		mKnockdown = true;
		mAttacking = true;
		mAntiAir = true;
		mComboChain = 0;
	}
	
	public override void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet) {
		base.ProcessHit (attackingPuppet, recievingPuppet);	
	}
}
