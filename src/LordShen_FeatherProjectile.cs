/*
 * Projectile that starts with a random velocity, spawns hitParticle on impact, and removes itself
 * when it hits a wall.
 */
using UnityEngine;

public class LordShen_FeatherProjectile : Projectile {
	public GameObject hitParticle;

	void Awake () {
        // Integer Random.Range excludes its maximum: x is 2000 to 2199 and y is -300 to -599.
        mInitialVelocity = new Vector3(Random.Range(2000, 2200), -1 * Random.Range(300, 600), 0.0f);
        mAttack = (Po_HighPunch2)ScriptableObject.CreateInstance("Po_HighPunch2");
	}
	public override void Throw (Puppet aOwnerPuppet) {
		base.Throw(aOwnerPuppet);
	}
	protected override void OnHitWall (Collider aCollider) {
		Instantiate( hitParticle, transform.position, Quaternion.identity );
		Destroy( gameObject );
		base.OnHitWall (aCollider);
	}
	protected override void OnHitOpponent (Puppet aCollidingPuppet) {
		Instantiate( hitParticle, transform.position, Quaternion.identity );
		base.OnHitOpponent (aCollidingPuppet);
	}
}
