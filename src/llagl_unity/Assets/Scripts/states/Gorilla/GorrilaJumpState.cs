/*
 * Gorilla jump state whose airborne punch and kick use the LordShen jump attacks.
 */
using UnityEngine;

public class GorrilaJumpState : JumpMovePuppetState
{
	
	#region framedata
	private void Start()
	{
		mPunchAttack = (Attack)ScriptableObject.CreateInstance("LordShen_JumpPunch");
		mKickAttack = (Attack)ScriptableObject.CreateInstance("LordShen_JumpKick");
	}
	#endregion
}
