/*
 * Super attack data: heavy damage, a knockdown, and use against airborne opponents.
 */
using UnityEngine;

public class LordShen_HandstandKick : AttackSuper
{
	public LordShen_HandstandKick()	{}
	
	public override void Setup()
	{
		
		//throw the player forward
		mKnockback = new Vector3(40, 60, 0);
		mDamage = 35;
		mPriority = 10;
		mStunLength = 25;
		mAttackType = ATTACKTYPE_SUPER;
		mKnockdown = true;
		mAttacking = true;
		mAntiAir = true;
		// Combo chain value 3. No other attack shown here sets one.
		mComboChain = 3;
	}
}
