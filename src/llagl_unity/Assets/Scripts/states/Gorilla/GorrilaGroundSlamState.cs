/*
 * Ground slam state. It spawns a particle one step before its single projectile frame, 68, stays
 * in startup on frames 69 and 70, and recovers from frame 71. Commands are ignored while it runs.
 */
using UnityEngine;

public class GorrilaGroundSlamState : AttackProjectileState
{
	public GameObject particlePrefab;

	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		//start attack
		mAttackFrameData[68] = AttackProjectile.ATTACKPROJECTILE;
		
		//recovery
		for(int i = 71; i < mAttackFrameData.Length; ++i)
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
	
	override public void Execute(int aStep)
	{
		if(aStep == 67)
		{
			// Spawned at this state component's transform, not at the puppet's.
			Instantiate(particlePrefab, transform.position, Quaternion.identity);
		}
		
		base.Execute(aStep);
	}
	
	
	override public void Command(string aCommand)
	{
		
	}
}
