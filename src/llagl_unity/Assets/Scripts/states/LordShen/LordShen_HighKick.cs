/*
 * High kick data: light damage, a long stun and a knockdown.
 */
using UnityEngine;

public class LordShen_HighKick : Attack
{
	
	public LordShen_HighKick()	{}
	
	public override void Setup()
	{
		mAttackType = ATTACKTYPE_HIGH;
		mKnockback = new Vector3(15, 40, 0);
		mDamage = 7;
		// Priority 1, lower than the punch's 10.
		mPriority = 1;
		mStunLength = 25;
		mKnockdown = true;
		mAttacking = true;
		mAntiAir = true;
	}
}
