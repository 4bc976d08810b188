using UnityEngine;

public class Wolf_LowPunch : Attack
{
    public Wolf_LowPunch()
    {
    }
    
    public override void Setup()
    {
		mKnockback = new Vector3(20,20,0); 
		mDamage = 2;
		mPriority = 1;
		mAttackType = 1;
		mStunLength = 25;
		mAttackType = 1;
        mAttacking = true;
		mComboChain = 0;
    }
}
