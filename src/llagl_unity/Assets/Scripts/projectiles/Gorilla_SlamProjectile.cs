/*
 * Motionless slam hitbox that removes itself on its sixth Update. Its empty wall handler lets it
 * overlap walls.
 */
using UnityEngine;

public class Gorilla_SlamProjectile : Projectile
{
	protected int mCounter;

	private void Awake()
	{
		Debug.Log("WHAT");
		mInitialVelocity = new Vector3(0, 0, 0);
		
		mAttack = (Po_SpinKick)ScriptableObject.CreateInstance("Po_SpinKick");
		
		mCounter = 0;
	}
	

	
	private void Update()
	{
		mCounter++;
		// Counter reaches 6 on the sixth Update, which triggers Destroy.
		if(mCounter > 5)
		{
			Destroy(gameObject);
		}
	}
	
	override public void Throw(Puppet aOwnerPuppet)
	{
		base.Throw(aOwnerPuppet);
	}
	
	
	/// <summary>
	/// Empty override: the object is not destroyed and the base wall handling is skipped.
	/// </summary>
	override protected void OnHitWall(Collider aCollider)
	{
	}
}
