/*
 * A projectile that picks one of four launch velocities at random and carries a Wolf_Lantern
 * attack. It ignores collisions with objects tagged PoBlocker and is held at z = 0 every frame. A
 * wall hit on anything but an object named Floor spawns hitParticle and destroys it. An opponent
 * that is inside an attack's active window, or attacking during a jump, deflects it:
 * deflectParticle is spawned, EVENT_BLOCKOPPONENT is dispatched and the projectile is destroyed.
 * Any other opponent hit goes on to the base handler.
 */
using UnityEngine;

public class Wolf_LanternMinigameProjectile : Projectile 
{
    public GameObject deflectParticle;
    public GameObject hitParticle;
    public Collider[] myColliders;
    
    void Awake()
    {
		Vector3 vect;
		Vector3 right = new Vector3(2200, -250, 0);
		Vector3 farRight = new Vector3(2200, -50, 0);
		Vector3 left = new Vector3(900, UnityEngine.Random.Range(500f, 1000f), 0);
		Vector3 farLeft = new Vector3(1200, 50, 0);
		
		// Each test draws a fresh number from 0 to 99 and passes on 51 to 99 (49 chances in 100).
		// That gives farRight about 49%, left about 25%, farLeft about 13% and right the remaining
		// about 13%.
		if (UnityEngine.Random.Range(0,100) > 50)
		{
			vect = farRight;
		}
		else if (UnityEngine.Random.Range(0,100) > 50)
		{
			vect = left;
		}
		else if (UnityEngine.Random.Range(0,100) > 50)
		{
			vect = farLeft;
		}
		else
		{
			vect = right;
		}
		
		mInitialVelocity = vect;
		
		
		
		mAttack = (Wolf_Lantern) ScriptableObject.CreateInstance("Wolf_Lantern");
		
		// Only PoBlocker objects that exist when Awake runs are covered, and every entry in
		// myColliders is paired with each of them.
		GameObject[] colliders = GameObject.FindGameObjectsWithTag("PoBlocker");
		
		for (int i = 0; i < colliders.Length; i++)
		{
        	for (int j = 0; j < myColliders.Length; j++)
        	{
				Physics.IgnoreCollision(myColliders[j], colliders[i].collider); 
			}
		}
    }
    
    void Update()
    {
    	// Pulls the body back onto the z = 0 plane every frame, undoing any drift from the spin
    	// torque or collisions.
    	Vector3 pos;
    	pos = rigidbody.position;
    	pos.z = 0;
    	rigidbody.position = pos;
    }
    
    public override void Throw(Puppet aOwnerPuppet)
    {
        base.Throw(aOwnerPuppet);
        gameObject.rigidbody.AddTorque(new Vector3(0, 0, UnityEngine.Random.Range(500,8000) * -1));
    }
    
	protected override void OnHitWall(Collider aCollider)
	{
		// Touching the Floor object neither destroys the projectile nor reaches the base handler,
		// so it stays alive.
		if (aCollider.gameObject.name != "Floor")
		{
			Object.Instantiate(hitParticle, transform.position, Quaternion.identity);
			Object.Destroy ( gameObject );
			base.OnHitWall (aCollider);
		}
	}
	
	protected override void OnHitOpponent(Puppet aCollidingPuppet)
	{
		if (aCollidingPuppet.currentState.stateType == PuppetState.ATTACK)
		{
			AttackPuppetState state = (AttackPuppetState) aCollidingPuppet.currentState;
			// The deflect window opens after frame 4 and closes 7 frames before the animation
			// ends. For example, with stateAnimationLength 30, frames 5 to 22 deflect.
			if (state.currentFrameNumber > 4 && state.currentFrameNumber < state.stateAnimationLength - 7)
			{
				Object.Instantiate(deflectParticle, transform.position, Quaternion.identity);
				DispatchEvent(EVENT_BLOCKOPPONENT);
				Object.Destroy ( gameObject );
			}
			else
			{
				Object.Instantiate (hitParticle, transform.position, Quaternion.identity);
				base.OnHitOpponent(aCollidingPuppet);
			}
		}
		else if (aCollidingPuppet.currentState.stateType == PuppetState.JUMPING)
		{
			JumpMovePuppetState state = (JumpMovePuppetState) aCollidingPuppet.currentState;
			if (state.isAttacking)
			{
				Object.Instantiate(deflectParticle, transform.position, Quaternion.identity);
				DispatchEvent(EVENT_BLOCKOPPONENT);
				Object.Destroy ( gameObject );
			}
			else
			{
				Object.Instantiate (hitParticle, transform.position, Quaternion.identity);
				// A jumping puppet that is hit has its vertical velocity set to 3 before the base
				// hit handling runs.
				aCollidingPuppet.velocity.y = 3;
				base.OnHitOpponent(aCollidingPuppet);
			}
		}
		else
		{
			Object.Instantiate (hitParticle, transform.position, Quaternion.identity);
			base.OnHitOpponent(aCollidingPuppet);
		}
	}
}
