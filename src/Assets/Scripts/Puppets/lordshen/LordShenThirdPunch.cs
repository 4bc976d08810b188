/*
 * Multi-hit punch: frames 20, 25, 30 and 35 share one LordShen_HighPunch2 instance, frame 40 holds
 * LordShen_HighPunch3, and recovery runs from 41. Execute adds a horizontal shove when
 * mCurrentFrame reaches 60.
 */
using UnityEngine;

public class LordShenThirdPunch : AttackPuppetState {
	protected bool mThirdPunch;
	
	// Use this for initialization
	void Start () {
		// One slot per frame, 0 through stateAnimationLength, so the length must be at least 40
		// for the fixed indices below to fit.
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		LordShen_HighPunch2 punch2 = (LordShen_HighPunch2)ScriptableObject.CreateInstance("LordShen_HighPunch2");
		LordShen_HighPunch3 punch3 = (LordShen_HighPunch3)ScriptableObject.CreateInstance("LordShen_HighPunch3");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[20] = punch2;
		mAttackFrameData[25] = punch2;
		mAttackFrameData[30] = punch2;
		mAttackFrameData[35] = punch2;
		mAttackFrameData[40] = punch3;
		
		for(int i = 41; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		mThirdPunch = false;
		base.Enter ();
	}
	
	public override void Execute(int aStep) {
		if(mCurrentFrame == 60) {
			puppet.velocity.x -= 50 * puppet.direction;	
		}
		
		base.Execute (aStep);
	}
}
