using UnityEngine;

/// <summary>
/// Low kick with a single active frame at 17 and recovery from 18 on.
/// </summary>
public class GorrilaLowKickState : AttackPuppetState
{
	public GameObject dashParticlePrefab;
	

	
	
	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_LowKick attack = (LordShen_LowKick)ScriptableObject.CreateInstance("LordShen_LowKick");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		//if the wind up has ended and there is an attack in progress then set the attack
		mAttackFrameData[17] = attack;
		
		//end recovery
		for(int i = 18; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	override public void Enter()
	{	
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
	}
	
	/// <summary>
	/// Only defers to the base, with no extra per-step behaviour.
	/// </summary>
	override public void Execute(int aStep)
	{
		

		base.Execute(aStep);
	}
	
	
}
