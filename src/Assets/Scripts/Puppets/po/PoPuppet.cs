/*
 * Maps command strings to state changes: PuppetAction switches on the command and calls
 * ChangeState with the matching state field, first setting direction or lateral flags where the
 * move needs them. Quarter-circle punches and kicks all lead to spinningKickState. Super needs
 * mSuper above 99, and jumps happen only while the character controller is grounded. Unknown
 * commands, the half-circle cases and PunchAndKick change nothing.
 */
using UnityEngine;

public class PoPuppet : Puppet {
	public PuppetState spinningKickState;
	public PuppetState bellyBouncerState;
	
	protected override void PuppetAction (string aCommand) {
		switch(aCommand) {
			case "Super":
				// For example, 100 passes and resets the meter to 0, while 99 leaves both the
				// meter and the state unchanged.
				if(mSuper > 99) {
					mSuper = 0;
					ChangeState (bellyBouncerState);
				}
				
				break;
			case "QuarterCircleHalfLeftPunch":
				ChangeState (spinningKickState);
			
				break;
			case "QuarterCircleHalfRightPunch":
				ChangeState (spinningKickState);
			
				break;
			case "QuarterCircleHalfLeftKick":
			ChangeState (spinningKickState);
			
				break;
			case "QuarterCircleHalfRightKick":
				ChangeState (spinningKickState);
		
				break;
			case "Win":
				ChangeState(winPuppetState);
				
				break;
			case "Lose":
				ChangeState (losePuppetState);
				
				break;
			case "Block":
				ChangeState (blockPuppetState);
				
				break;
			case "DownBlock":
				ChangeState (blockLowPuppetState);
				
				break;
			case "Left":
				// Direction is updated every time, but ChangeState runs only when the puppet is
				// not already moving, so pressing Left then Right flips direction without
				// re-entering the state.
				movePuppetState.direction = -1;
				if(mCurrentState != movePuppetState) {
					ChangeState(movePuppetState);
				}
				
				break;
			case "Right":
				movePuppetState.direction = 1;
				if(mCurrentState != movePuppetState) {
					ChangeState(movePuppetState);
				}
				
				break;
			case "LeftDown":
				// LeftDown and RightDown set the crouch direction; plain Down keeps whatever
				// direction was last set.
				croucheIdlePuppetState.direction = -1;
				if(currentState != croucheIdlePuppetState) {
					ChangeState(croucheIdlePuppetState);
				}
				
				break;
			case "LeftUp":
				if(mCharacterController.isGrounded) {
					jumpPuppetState.direction = -1;
					jumpPuppetState.lateral = true;
					ChangeState(jumpPuppetState);
				}
				
				break;
			case "RightDown":	
				croucheIdlePuppetState.direction = 1;
				if(currentState != croucheIdlePuppetState) {
					ChangeState(croucheIdlePuppetState);
				}
				
				break;
			case "RightUp":
				if(mCharacterController.isGrounded) {
					jumpPuppetState.direction = 1;
					jumpPuppetState.lateral = true;
					ChangeState(jumpPuppetState);
				}
				
				break;
			case "Down":
				if(currentState != croucheIdlePuppetState) {
					ChangeState(croucheIdlePuppetState);
				}
				
				break;
			case "Up":
				if(mCharacterController.isGrounded) {
					// Clears lateral so a straight jump does not reuse the flag set by an earlier
					// diagonal jump; direction is left as it was.
					jumpPuppetState.lateral = false;
					ChangeState(jumpPuppetState);
				}
				
				break;
			case "Punch1":
				ChangeState(standingPunchState);			
				
				break;	
			case "DownPunch1":
				ChangeState(crouchingPunchState);
				
				break;
			case "DownLeftPunch1":
				ChangeState(crouchingPunchState);
				
				break;
			case "DownRightPunch1":
				ChangeState(crouchingPunchState);
				
				break;
			case "Kick1":
				ChangeState(standingKickState);
				
				break;
			case "DownKick1":
				ChangeState(crouchingKickState);
				
				break;
			case "DownLeftKick1":
				ChangeState(crouchingKickState);
				
				break;
			case "DownRightKick1":
				ChangeState(crouchingKickState);
				
				break;
			case "HalfCircleLeft":
				break;
			case "HalfCircleRight":
				break;
			case "DashLeft":
				dashPuppetState.direction = -1;
				ChangeState(dashPuppetState);
				
				break;
			case "DashRight":
				dashPuppetState.direction = 1;
				ChangeState(dashPuppetState);
				
				break;
			case "Blank":
				ChangeState(idleState);
				
				break;
			case "PunchAndKick":
				break;
			case "OpenAnimation":
				ChangeState(openAnimationState);
				
				break;
			default:
				break;
		}
	}
}
