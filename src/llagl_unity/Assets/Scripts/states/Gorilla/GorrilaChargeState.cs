using UnityEngine;

/// <summary>
/// Charge attack that pushes the puppet in bursts while a hit is active.
/// </summary>
public class GorrilaChargeState : AttackPuppetState
{
	protected float mRunVelocity;
	
	private void Start()
	{
		mRunVelocity = 30;
		// The later loops overwrite the earlier ones, giving startup on frames 0 to 4, the attack
		// on 5 to 49 and recovery from 50 on. Reordering the loops changes the frame data.
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		LordShen_HandstandKick attack = (LordShen_HandstandKick)ScriptableObject.CreateInstance("LordShen_HandstandKick");
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		//if the wind up has ended and there is an attack in progress then set the attack
		for(int i = 5; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = attack;
		}
		
		//end recovery
		for(int i = 50; i < mAttackFrameData.Length; ++i)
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
		//controls your horizontal movement
		if(aStep == 10)
		{
			puppet.velocity.x -= mRunVelocity * puppet.direction;
			
			puppet.velocity.y += 15;
        }
		
		if(aStep == 20)
		{
			puppet.velocity.x -= mRunVelocity * puppet.direction;
			
			puppet.velocity.y += 15;
        }
		
		if(aStep == 30)
		{
			puppet.velocity.x -= mRunVelocity * puppet.direction;
			
			puppet.velocity.y += 15;
        }
		
		if(aStep == 40)
		{
			puppet.velocity.x -= mRunVelocity * puppet.direction;
			
			puppet.velocity.y += 15;
        }
		
		if(aStep == 50)
		{
			puppet.velocity.x -= mRunVelocity * puppet.direction;
			
			puppet.velocity.y += 15;
        }
		
		
		base.Execute(aStep);
	}
	
	override public void Exit()
	{
		base.Exit();
	}
}
