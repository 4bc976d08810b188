/*
 * A projectile attack state whose frame table marks frame 7 as the projectile frame, with startup
 * before it and recovery after. Enter rewinds the animation after the base setup. Command is
 * overridden to do nothing, so no input reaches the base handler.
 */
using UnityEngine;

public class PoThrowProjectileState : AttackProjectileState
{
	// Use this for initialization
	void Start () 
	{
		mAttackFrameData = new Attack[ stateAnimationLength + 1] ;
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[7] = AttackProjectile.ATTACKPROJECTILE;
		
		for (int i = 8; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter ()
	{
		Debug.Log("WHAT !?");
	    base.Enter ();
		puppet.animation.Rewind();
	}
	
	public override void Command (string aCommand)
	{
	}
}
