/*
 * Jump state whose Start fills the inherited punch and kick attack slots with Po_JumpPunch and
 * Po_JumpKick.
 */
using UnityEngine;

public class PoJumpState : JumpMovePuppetState {
	public void Start() {
		mPunchAttack = (Attack)ScriptableObject.CreateInstance("Po_JumpPunch");
		mKickAttack = (Attack)ScriptableObject.CreateInstance("Po_JumpKick");
	}
}
