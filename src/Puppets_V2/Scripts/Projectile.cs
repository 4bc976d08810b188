/*
 * A thrown object that settles what it touches through trigger collisions. Hitting a puppet other
 * than its owner that has not fallen dispatches a hit or block event depending on WillHit, passes
 * the attack to that puppet and destroys the projectile. A fallen puppet is ignored and the
 * projectile survives. A collider whose root has no Puppet counts as a wall. Throw must run before
 * collisions, since mOwnerPuppet tells the owner apart from an opponent.
 */
using UnityEngine;

public class Projectile : EventDispatcher
{
	public const string EVENT_HITOTHER = "HitOther";
	public const string EVENT_HITOPPONENT = "HitOpponent";
	public const string EVENT_BLOCKOPPONENT = "BlockOpponent";
	
	protected Attack mAttack;
	protected Vector3 mInitialVelocity;
	protected Puppet mOwnerPuppet;
	
	public Attack attack { get { return mAttack; } }
		
	public virtual void Throw(Puppet aOwnerPuppet)
	{
		mOwnerPuppet = aOwnerPuppet;
		
		// The x velocity is multiplied by the negated owner direction. For example, a direction of
		// 1 turns an x of 5 into -5.
		mInitialVelocity.x *= -aOwnerPuppet.direction;
		
		this.gameObject.rigidbody.AddForce(mInitialVelocity);
	}
	
	
	private void OnTriggerEnter(Collider aCollider)
	{
		GameObject lGO = aCollider.transform.root.gameObject;
		
		Puppet lPuppet = (Puppet) lGO.GetComponent("Puppet");
		
		//if there is a puppet, check to see if it is not itself
		if (lPuppet)
		{
			if (lPuppet != mOwnerPuppet)
			{
				if (lPuppet.currentState.stateType != PuppetState.FALL)
				{
					OnHitOpponent(lPuppet);
				}
			}
			else
			{
				OnHitYourself();
			}
		}
		else
		{ //not a puppet, must have hit the wall.
			OnHitWall(aCollider);
		}
	}
	
	protected virtual void OnHitWall(Collider aCollider)
	{
		DispatchEvent(EVENT_HITOTHER);
		Destroy(this.gameObject);
	}
	
	protected virtual void OnHitOpponent(Puppet aCollidingPuppet)
	{
		if (aCollidingPuppet.WillHit(mAttack) == false)
		{
			aCollidingPuppet.velocity.x += 10f * aCollidingPuppet.direction;
		}

		if (aCollidingPuppet.WillHit(mAttack))
		{
			DispatchEvent(EVENT_HITOPPONENT);
			
		}
		else
		{
			DispatchEvent(EVENT_BLOCKOPPONENT);
		}
		
		aCollidingPuppet.IncommingHit(mAttack);
		
		Destroy(this.gameObject);		
	}
	
	protected virtual void OnHitYourself()
	{
	}
}
