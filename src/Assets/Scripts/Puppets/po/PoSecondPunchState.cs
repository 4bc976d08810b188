/*
 * Second punch of a chain: Po_HighPunch2 is on frame 10, and a horizontal shove is added at step
 * 11. A buffered Punch1 switches to thirdPunchState once mCurrentFrame is within three of the end,
 * while Kick1 after frame 7 or a quarter-circle punch cancels out.
 */
using UnityEngine;

public class PoSecondPunchState : AttackPuppetState {
	public PuppetState thirdPunchState;
	protected bool mThirdPunch;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_HighPunch2 punch2 = (Po_HighPunch2)ScriptableObject.CreateInstance("Po_HighPunch2");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[10] = punch2;
		
		
		for(int i = 11; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		// Reset before base.Enter so each entry starts without a buffered press.
		mThirdPunch = false;
		base.Enter ();
	}
	
	public override void Execute(int aStep) {
		if(aStep == 11) {
			puppet.velocity.x -= 25 * puppet.direction;	
		}
		
		// With stateAnimationLength 30, the switch fires from frame 27 on.
		if(mThirdPunch && mCurrentFrame >= stateAnimationLength - 3) {
			StateComplete();
			puppet.ChangeState(thirdPunchState);
		}
		
		base.Execute (aStep);
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "Punch1") {
			mThirdPunch = true;
		}
		
		if(aCommand == "Kick1" && mCurrentFrame > 7) {
			StateComplete();
			puppet.Command("Kick1");
		}
		
		if(aCommand == "QuarterCircleHalfLeftPunch" || aCommand == "QuarterCircleHalfRightPunch") {
			StateComplete();
			puppet.Command("QuarterCircleHalfLeftPunch");	
		}
	}
}
