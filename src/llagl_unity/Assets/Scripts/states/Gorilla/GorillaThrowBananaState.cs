/*
 * Banana throw state that shows a half-scale prop in the hand from Enter until step 20. Step 20 is
 * also the frame the table marks for the projectile. Exit removes the prop if the state ends
 * earlier.
 */
using UnityEngine;

public class GorillaThrowBananaState : AttackProjectileState
{
	public GameObject inHandPrefab;
	public Transform inHandParent;
	
	protected GameObject mInHandPrefab;

	private void Start()
	{
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		// Frames 21 to 24 stay startup between the throw and recovery.
		mAttackFrameData[20] = AttackProjectile.ATTACKPROJECTILE;
		
		//recover
		for(int i = 25; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	override public void Enter()
	{
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
		
		// Spawned at the hand position and parented to it so the prop follows the animation.
		mInHandPrefab = (GameObject)Instantiate(inHandPrefab, inHandParent.position, Quaternion.identity);
		mInHandPrefab.transform.parent = inHandParent;
		mInHandPrefab.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}
	
	override public void Execute(int aStep)
	{
		// Removed before base.Execute runs for this step.
		if(aStep == 20)
		{
			RemoveInHand();
		}
		base.Execute(aStep);
	}
	
	override public void Exit()
	{
		// A destroyed Unity object tests false, so the prop is only destroyed again if step 20 was
		// never reached.
		if(mInHandPrefab)
		{
			RemoveInHand();
		}
		
		base.Exit();
	}
	
	private void RemoveInHand()
	{
		Destroy(mInHandPrefab);
	}
	
	
	override public void Command(string aCommand)
	{
		
	}
}
