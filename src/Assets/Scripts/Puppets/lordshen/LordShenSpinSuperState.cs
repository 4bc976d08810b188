/*
 * Super spin attack: a per-frame table marks startup, a single high kick on frame 15 and recovery
 * after it. Execute adds a jump impulse on step 33 and trims horizontal velocity on every step
 * from 35 on.
 */
using UnityEngine;

public class LordShenSpinSuperState : AttackPuppetState {
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		LordShen_HighKick highKick = (LordShen_HighKick)ScriptableObject.CreateInstance("LordShen_HighKick");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[15] = highKick;
		
		for(int i = 16; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Execute(int aStep) {
		if(aStep == 33) {
			puppet.velocity.x -= 28 * puppet.direction;
			puppet.velocity.y += 15;
		}
		
		if(aStep > 34) {
			puppet.velocity.x -= 5 * puppet.direction;	
		}
		
		base.Execute (aStep);
	}
	
	public override void Enter () {
		base.Enter ();	
		puppet.animation.Rewind();
	}
}
