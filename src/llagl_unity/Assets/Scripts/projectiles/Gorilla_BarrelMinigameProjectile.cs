/*
 * Barrel projectile that picks one of several launch velocities at random and turns off collision
 * with every PoBlocker-tagged object. Update pins it to z = 0. It spins on throw. Walls other than
 * the Floor object destroy it with a particle, and hitting an opponent spawns a particle before
 * the base handling.
 */
using System;
using UnityEngine;

public class Gorilla_BarrelMinigameProjectile : Projectile
{
	public GameObject deflectParticle;
	public GameObject hitParticle;
	public Collider[] myColliders;
	
	private void Awake()
	{
		Vector3 velocity;
		Vector3 velocity1 = new Vector3(2200, -1000, 0);
		Vector3 velocity2 = new Vector3(2000, -1000, 0);
		Vector3 velocity3 = new Vector3(1500, 500, 0);
		Vector3 velocity4 = new Vector3(1500, 500, 0);
		
		// Each roll of 0 to 99 passes on 51 to 99, a 49% chance. That gives velocity2 about 49%,
		// velocity3 about 25%, velocity4 about 13% and velocity1 about 13%. Velocity3 and
		// velocity4 are equal, so (1500, 500) comes out about 38% of the time.
		if (UnityEngine.Random.Range(0, 100) > 50) velocity = velocity2;
		else if (UnityEngine.Random.Range(0, 100) > 50) velocity = velocity3;
		else if (UnityEngine.Random.Range(0, 100) > 50) velocity = velocity4;
		else velocity = velocity1;
		
		mInitialVelocity = velocity;
		
		mAttack = (Gorrila_Barrel)ScriptableObject.CreateInstance("Gorrila_Barrel");
		
		//ignore the barrel blockers
		GameObject[] ignore = GameObject.FindGameObjectsWithTag("PoBlocker");
		// myColliders must already be filled from the prefab when Awake runs. Blockers that appear
		// after this point are not ignored.
		for (int i = 0; i < ignore.Length; i++) {
			for (int j = 0; j < myColliders.Length; j++) {
				Physics.IgnoreCollision(myColliders[j], ignore[i].collider);
			}
		}
	}
	
	private void Update()
	{
		// Forces z back to 0 every frame so physics cannot push the barrel off the fight plane.
		Vector3 p = rigidbody.position;
        p.z = 0.0f;
        rigidbody.position = p;
	}
	
	override public void Throw(Puppet aOwnerPuppet)
	{
		base.Throw(aOwnerPuppet);
			
		gameObject.rigidbody.AddTorque(new Vector3( 0f, 0f, -1 * UnityEngine.Random.Range(500, 8000)));
	}
	
	override protected void OnHitWall(Collider aCollider)
	{
		// Contact with the object named Floor is skipped, so only other walls destroy the barrel.
		if(aCollider.gameObject.name != ("Floor"))
		{
			Instantiate(hitParticle, transform.position, Quaternion.identity);
			Destroy(gameObject);
			base.OnHitWall(aCollider);	
		}
	}
	
	override protected void OnHitOpponent(Puppet aCollidingPuppet)
	{
		Instantiate(hitParticle, transform.position, Quaternion.identity);
		base.OnHitOpponent(aCollidingPuppet);
	}
}
