/*
 * First punch of a chain: Po_HighPunch1 is on frame 7, with recovery from 8. A Punch1 received at
 * any time sets mSecondPunch, and once aStep is within five of the end the state completes and
 * switches to doublePunchState. Other commands cancel into the spinning kick, kicks, super or
 * block after set frames.
 */
using UnityEngine;

public class PoPunchState : AttackPuppetState {
	public PuppetState doublePunchState;
	protected bool mSecondPunch;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_HighPunch1 punch1 = (Po_HighPunch1)ScriptableObject.CreateInstance("Po_HighPunch1");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[7] = punch1;
		
		
		for(int i = 8; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		// Cleared before base.Enter so a press from the previous run is forgotten.
		mSecondPunch = false;
		
		base.Enter ();
		puppet.animation.Rewind();
	}
	
	public override void Execute(int aStep) {
		// With stateAnimationLength 20, a buffered second punch takes effect from step 15 on.
		if(mSecondPunch && aStep >= stateAnimationLength - 5) {
			StateComplete();
			puppet.ChangeState(doublePunchState);
		}
		
		base.Execute (aStep);
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "QuarterCircleHalfLeftPunch" || aCommand == "QuarterCircleHalfRightPunch") {
			StateComplete();
			puppet.Command("QuarterCircleHalfLeftPunch");
		}
		
		if(aCommand == "Punch1") {
			mSecondPunch = true;
		}
		
		if(aCommand == "DownKick1" && mCurrentFrame > 7) {
			StateComplete();
			puppet.Command("DownKick1");
		}
		
		if(aCommand == "Kick1" && mCurrentFrame > 7) {
			StateComplete();
			puppet.Command("Kick1");
		}
		
		if(aCommand == "Super" && mCurrentFrame > 5) {
			StateComplete();
			puppet.Command("Super");
		}
		
		if(aCommand == "Block" && mCurrentFrame > 9) {
			StateComplete();
			puppet.Command("Block");
		}
	}
}
