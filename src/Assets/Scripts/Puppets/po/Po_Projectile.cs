/*
 * Projectile whose initial velocity is (900, 0, 0) and whose attack is a Po_SpinKick; hitting an
 * opponent spawns hitParticle at its position before the base hit handling runs.
 */
using UnityEngine;

public class Po_Projectile : Projectile {
	public GameObject hitParticle;
	
	// Use this for initialization
	void Awake () {
		mInitialVelocity = new Vector3(900, 0, 0);
		mAttack = (Po_SpinKick)ScriptableObject.CreateInstance("Po_SpinKick");
	}
	
	protected override void OnHitOpponent(Puppet aCollidingPuppet) {
		Instantiate(hitParticle, transform.position, Quaternion.identity);
		
		base.OnHitOpponent (aCollidingPuppet);
	}
}
