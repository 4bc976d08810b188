/*
 * Standing kick: frames 8 to 10 share one Po_HighKick, and recovery starts at 11. Command lets
 * Block or Punch1 cancel the kick after frame 12, and a quarter-circle punch cancel it at any
 * frame.
 */
using UnityEngine;

public class PoKickState : AttackPuppetState {
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_HighKick highKick = (Po_HighKick)ScriptableObject.CreateInstance("Po_HighKick");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[8] = highKick;
		mAttackFrameData[9] = highKick;
		mAttackFrameData[10] = highKick;
		
		for(int i = 11; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		base.Enter ();
		
		puppet.animation.Rewind();
	}
	
	public override void Command (string aCommand) {
		if(aCommand == "Block" && mCurrentFrame > 12) {
			StateComplete();
			puppet.Command("Block");
		}

		if(aCommand == "Punch1" && mCurrentFrame > 12) {
			StateComplete();
			puppet.Command("Punch1");
		}
		
		// Both quarter-circle directions are re-sent as the left variant; in PoPuppet both lead to
		// spinningKickState anyway.
		if(aCommand == "QuarterCircleHalfLeftPunch" || aCommand == "QuarterCircleHalfRightPunch") {
			StateComplete();
			puppet.Command("QuarterCircleHalfLeftPunch");	
		}
		
		base.Command (aCommand);
	}
}
