/*
 * A stationary projectile that carries a Po_SpinKick attack and destroys itself after a few Update
 * calls. An opponent hit spawns hitParticle and goes on to the base handler, while wall hits are
 * ignored.
 */
using UnityEngine;

public class Wolf_SlamProjectile : Projectile 
{
    public GameObject hitParticle;
    
    protected int mCounter;
    
    void Awake()
    {
    	Debug.Log("WHAT");
		mInitialVelocity = new Vector3(0, 0, 0);
		
    	mAttack = (Po_SpinKick) ScriptableObject.CreateInstance("Po_SpinKick");
    	
    	mCounter = 0;
    }
    
    void Update()
    {
    	mCounter++;
    	// mCounter reaches 6 on the sixth Update, and that call destroys the object.
    	if (mCounter > 5)
    	{
			Destroy ( gameObject );
    	}
    }
    
    public override void Throw(Puppet aOwnerPuppet)
    {
        base.Throw(aOwnerPuppet);
    }
    
	protected override void OnHitWall(Collider aCollider)
	{
	}
	
	protected override void OnHitOpponent(Puppet aCollidingPuppet)
	{
		Object.Instantiate (hitParticle, transform.position, Quaternion.identity);
		base.OnHitOpponent(aCollidingPuppet);
	}
}
