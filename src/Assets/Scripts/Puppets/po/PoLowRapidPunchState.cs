/*
 * Repeating low punch: hits land on frames 4 and 9, with recovery from 10. Any down-punch command
 * after frame 5 re-enters this same state through puppet.ChangeState, and base.Command still sees
 * the command afterwards.
 */
using UnityEngine;

public class PoLowRapidPunchState : AttackPuppetState {
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_LowPunch lowPunch = (Po_LowPunch)ScriptableObject.CreateInstance("Po_LowPunch");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[4] = lowPunch;
		mAttackFrameData[9] = lowPunch;

		for(int i = 10; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "DownPunch1" || aCommand == "DownRightPunch1" || aCommand == "DownLeftPunch1" ) {
			if(mCurrentFrame > 5) {
				puppet.ChangeState (this);
			}
		}
		
		base.Command (aCommand);
	}
}
