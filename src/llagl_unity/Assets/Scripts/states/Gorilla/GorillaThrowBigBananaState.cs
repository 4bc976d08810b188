/*
 * Big banana throw state. It spawns a full-scale prop at step 30 and removes it at step 57, which
 * is the single projectile frame in its table. Exit cleans up a prop that is still alive.
 */
using UnityEngine;

public class GorillaThrowBigBananaState : AttackProjectileState
{
	
	public GameObject inHandPrefab;
	public Transform inHandParent;
	
	protected GameObject mInHandPrefab;
	
	private void Start()
	{
		// Needs stateAnimationLength of at least 57. Frames 0 to 56 are startup.
		mAttackFrameData = new Attack[stateAnimationLength+1];	
		
		//startup for every frame
		for(int i = 0; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[57] = AttackProjectile.ATTACKPROJECTILE;
		
		//recovery
		for(int i = 58; i < mAttackFrameData.Length; ++i)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	override public void Enter()
	{
		base.Enter();
		
		//Reset the animation timeline
		puppet.animation.Rewind();
	}
	
	override public void Execute(int aStep)
	{
		if(aStep == 30)
		{
			// Offset 2 units along world x from the hand and uses the prefab's own rotation rather
			// than identity.
			mInHandPrefab = (GameObject)Instantiate(inHandPrefab, inHandParent.position + new Vector3(2, 0, 0), inHandPrefab.transform.rotation);
			mInHandPrefab.transform.parent = inHandParent;
			mInHandPrefab.transform.localScale = new Vector3(1, 1, 1);
		}
		
		if(aStep == 57)
		{
			RemoveInHand();
		}
		base.Execute(aStep);
	}
	
	private void RemoveInHand()
	{
		Destroy(mInHandPrefab);
	}
	
	override public void Exit()
	{
		// True only when the state exits between steps 30 and 57. Before step 30 the field is null
		// or holds an already destroyed prop.
		if(mInHandPrefab)
		{
			RemoveInHand();
		}
		
		base.Exit();
	}
	
	override public void Command(string aCommand)
	{
		
	}
}
