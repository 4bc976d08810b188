/*
 * Sets the air punch and kick attacks used by the inherited jump state.
 */
using UnityEngine;

public class LordShenJumpState : JumpMovePuppetState {
    
	void Start () {
        mPunchAttack = (Attack)ScriptableObject.CreateInstance("LordShen_JumpPunch");
        mKickAttack = (Attack)ScriptableObject.CreateInstance("LordShen_JumpKick");
	}
}
