using UnityEngine;

public class GorrilaJumpState : JumpMovePuppetState
{
	
	#region framedata
	private void Start()
	{
		mPunchAttack = (Attack)ScriptableObject.CreateInstance("Gorrila_JumpPunch");
		mKickAttack = (Attack)ScriptableObject.CreateInstance("Gorrila_JumpKick");
	}
	#endregion
}
