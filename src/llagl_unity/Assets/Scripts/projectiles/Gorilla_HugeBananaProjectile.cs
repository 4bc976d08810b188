/*
 * Large banana launched slowly forward and steeply upward with a counter-clockwise spin. It spawns
 * a hit particle on contact, and a wall hit destroys it.
 */
using System;
using UnityEngine;

public class Gorilla_HugeBananaProjectile : Projectile
{
	public GameObject hitParticle;
	
	private void Awake()
	{
		mInitialVelocity = new Vector3(300, 800, 0);
		
		mAttack = (Po_SpinKick)ScriptableObject.CreateInstance("Po_SpinKick");
	}
	
	override public void Throw(Puppet aOwnerPuppet)
	{
		base.Throw(aOwnerPuppet);
		
		// Positive z torque of 500 to 2999. The smaller banana projectiles spin the other way.
		gameObject.rigidbody.AddTorque(new Vector3( 0f, 0f, UnityEngine.Random.Range(500, 3000)));
	}
	

	
	override protected void OnHitWall(Collider aCollider)
	{
		Instantiate(hitParticle, transform.position, Quaternion.identity);
		Destroy(gameObject);
		base.OnHitWall(aCollider);		
	}
	
	override protected void OnHitOpponent(Puppet aCollidingPuppet)
	{
		Instantiate(hitParticle, transform.position, Quaternion.identity);
		base.OnHitOpponent(aCollidingPuppet);
	}
}
