using UnityEngine;

/// <summary>
/// Handstand kick with a trail on the limb and a single push during the move.
/// </summary>
public class GorrilaHandStandKickState : AttackPuppetState
{
	public GameObject limb;
	public Material trailMaterial;
	protected TrailRenderer tr;
	
	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		// Only frame 55 is active. Everything from 56 on is recovery.
		LordShen_HandstandKick attack = (LordShen_HandstandKick)ScriptableObject.CreateInstance("LordShen_HandstandKick");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		//if the wind up has ended and there is an attack in progress then set the attack
		mAttackFrameData[55] = attack;
	
		//end recovery
		for(int i = 56; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	override public void Enter()
	{	
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
		
		//create trail
		tr = (TrailRenderer)limb.AddComponent("TrailRenderer");
		// A new TrailRenderer is added on each Enter. Exit must run to destroy it, or trails stack
		// on the limb.
		tr.time = 0.5f;
		tr.material = trailMaterial;
	}
	
	override public void Execute(int aStep)
	{

		if(aStep == 33)
		{
			// A one-time push at step 33: x moves opposite to direction by 28, and y rises by 15.
			puppet.velocity.x -= 28 * puppet.direction;
			puppet.velocity.y += 15;
        }
		
		
		base.Execute(aStep);
	}
	
	override public void Exit()
	{
		Destroy(tr);
		base.Exit();
	}
}
