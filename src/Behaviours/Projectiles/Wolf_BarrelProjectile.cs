/*
 * A projectile that starts with a fixed initial velocity and carries a Wolf_HighPunch1 attack. It
 * gets a negative z torque when thrown. Hitting a wall or an opponent spawns hitParticle at its
 * position, and a wall hit also destroys it.
 */
using UnityEngine;

public class Wolf_BarrelProjectile : Projectile 
{
    public GameObject hitParticle;
    
    void Awake()
    {
		mInitialVelocity = new Vector3(2400,-120,0);
		mAttack = (Wolf_HighPunch1) ScriptableObject.CreateInstance("Wolf_HighPunch1");
    }
    
    public override void Throw(Puppet aOwnerPuppet)
    {
        base.Throw(aOwnerPuppet);
        // Range(int, int) excludes its upper bound, so the applied z torque falls between -7999
        // and -500.
        gameObject.rigidbody.AddTorque(new Vector3(0, 0, UnityEngine.Random.Range(500,8000) * -1));
    }
    
	protected override void OnHitWall(Collider aCollider)
	{
		Object.Instantiate(hitParticle, transform.position, Quaternion.identity);
		Object.Destroy ( gameObject );
		base.OnHitWall (aCollider);
	}
	
	protected override void OnHitOpponent(Puppet aCollidingPuppet)
	{
		Object.Instantiate(hitParticle, transform.position, Quaternion.identity);
		base.OnHitOpponent (aCollidingPuppet);
	}
}
