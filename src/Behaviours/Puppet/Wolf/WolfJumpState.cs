using UnityEngine;

public class WolfJumpState : JumpMovePuppetState
{
	/// <summary>
	/// Creates the Wolf_JumpPunch and Wolf_JumpKick attacks used by the inherited jump state.
	/// </summary>
	void Start () 
	{
		mPunchAttack =(Attack)ScriptableObject.CreateInstance("Wolf_JumpPunch");
		mKickAttack =(Attack)ScriptableObject.CreateInstance("Wolf_JumpKick");
	}
}
