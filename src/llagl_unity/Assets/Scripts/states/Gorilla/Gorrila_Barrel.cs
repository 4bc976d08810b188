/*
 * An attack whose Setup gives medium damage, high type, priority 10, a 15-step stun and knockback.
 */
using UnityEngine;

public class Gorrila_Barrel : Attack
{
	public Gorrila_Barrel()
	{
	}
	
	public override void Setup()
	{
		mKnockback = new Vector3(35, 20, 0);
		mDamage = DAMAGE_MEDIUM;
		mPriority = 10;
		mAttackType = ATTACKTYPE_HIGH;
		mStunLength = 15;
		mAttacking = true;
	}
}
