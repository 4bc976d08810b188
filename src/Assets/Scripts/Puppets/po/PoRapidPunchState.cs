/*
 * Rapid punch with Po_HighPunch3 on frames 3, 5 and 7 and recovery from 8. A Punch1 after frame 3
 * re-enters this state through puppet.ChangeState, and other commands are ignored because
 * base.Command is not called.
 */
using UnityEngine;

public class PoRapidPunchState : AttackPuppetState {
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_HighPunch3 rapidPunch3 = (Po_HighPunch3)ScriptableObject.CreateInstance("Po_HighPunch3");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[3] = rapidPunch3;
		mAttackFrameData[5] = rapidPunch3;
		mAttackFrameData[7] = rapidPunch3;
		
		
		for(int i = 8; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "Punch1" && mCurrentFrame > 3) {
			puppet.ChangeState(this);	
		}
	}
}
