/*
 * Punch state with one Po_LowPunch on frames 6 and 7 and recovery from 8. Command ends the state
 * on either quarter-circle punch and never calls base.Command, so no other command reaches the
 * base handling.
 */
using UnityEngine;

public class PoLowPunchState : AttackPuppetState {
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_LowPunch lowPunch = (Po_LowPunch)ScriptableObject.CreateInstance("Po_LowPunch");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[6] = lowPunch;
		mAttackFrameData[7] = lowPunch;
		
		for(int i = 8; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "QuarterCircleHalfLeftPunch" || aCommand == "QuarterCircleHalfRightPunch") {
			StateComplete();	
		}
	}
}
