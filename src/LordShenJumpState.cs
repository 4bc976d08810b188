using UnityEngine;

public class LordShenJumpState : JumpMovePuppetState {
    
	void Start () {
        mPunchAttack = (Attack)ScriptableObject.CreateInstance("Gorrila_JumpPunch");
        mKickAttack = (Attack)ScriptableObject.CreateInstance("Gorrila_JumpKick");
	}
}
