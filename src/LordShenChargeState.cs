/*
 * Attack state that keeps the handstand kick active for most of its animation while giving the
 * puppet five sideways-and-upward pushes.
 */
using UnityEngine;

public class LordShenChargeState : AttackPuppetState {
    protected float mRunVelocity;
    
	void Start () {
		mRunVelocity = 30.0f;
		// Frames 0-4 are startup, 5-49 share one LordShen_HandstandKick instance, and 50 onward
		// recover; each loop overwrites the previous one's tail, so their order matters.
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		LordShen_HandstandKick lAttack = (LordShen_HandstandKick)ScriptableObject.CreateInstance("LordShen_HandstandKick");
		for(int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		for (int i = 5; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = lAttack;
		}
		for (int i = 50; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
    public override void Enter()
    {
        base.Enter();
        puppet.animation.Rewind();
    }
    public override void Execute(int aStep)
    {
        // Each of steps 10, 20, 30, 40 and 50 adds -30 × direction to x and 15 to y, so direction
        // 1 accumulates -150 and +75 over the state, applied before base.Execute handles the step.
        if (aStep == 10)
        {
            puppet.velocity.x -= mRunVelocity * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
        if (aStep == 20)
        {
            puppet.velocity.x -= mRunVelocity * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
        if (aStep == 30)
        {
            puppet.velocity.x -= mRunVelocity * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
        if (aStep == 40)
        {
            puppet.velocity.x -= mRunVelocity * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
        if (aStep == 50)
        {
            puppet.velocity.x -= mRunVelocity * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
        base.Execute(aStep);
    }
    public override void Exit()
    {
        base.Exit();
    }
}
