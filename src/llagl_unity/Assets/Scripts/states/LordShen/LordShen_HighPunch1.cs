/*
 * First punch data: light damage and a short stun, with no knockdown.
 */
using UnityEngine;

public class	LordShen_HighPunch1	: Attack
{
	public	LordShen_HighPunch1()	{}
	
	public override void Setup()
	{
		mKnockback = new Vector3(20, 30, 0);
		mDamage = 7;
		mPriority = 10;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mAttacking = true;
	}
	
}
