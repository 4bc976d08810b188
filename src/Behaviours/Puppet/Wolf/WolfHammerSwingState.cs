/*
 * A projectile attack state that marks frames 20 and 50 as projectile frames and recovers from
 * frame 51. Step 20 also creates a copy of inHandPrefab parented to inHandParent, with a fixed
 * local scale, rotation and position. Exit destroys that copy if it still exists.
 */
using UnityEngine;

public class WolfHammerSwingState : AttackProjectileState
{
    public GameObject inHandPrefab;
    public Transform inHandParent;
    
    protected GameObject mInHandPrefab;
    
	void Start () 
	{
		mAttackFrameData = new Attack[ stateAnimationLength + 1] ;
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[20] = AttackProjectile.ATTACKPROJECTILE;
		mAttackFrameData[50] = AttackProjectile.ATTACKPROJECTILE;
		
		for (int i = 51; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
		
	}
	
	public override void Enter()
	{
		base.Enter();
		puppet.animation.Rewind();

	}
	
	public override void Execute ( int aStep) 
	{
        if (aStep == 20)
        {
            // After parenting, localRotation is set to the prefab's world rotation, so the copy
            // holds that orientation relative to the hand rather than to the world.
            mInHandPrefab = (GameObject)Object.Instantiate(inHandPrefab, inHandParent.position, inHandPrefab.transform.rotation);
            mInHandPrefab.transform.parent = inHandParent;
            mInHandPrefab.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            mInHandPrefab.transform.localRotation = inHandPrefab.transform.rotation;
            mInHandPrefab.transform.localPosition = new Vector3(-0.2151381f,-0.09526262f,5.312945f);
        }

		base.Execute(aStep);
	}
	
	void RemoveInHand()
	{
		Destroy(mInHandPrefab);
	}
	
	public override void Exit ()
	{
		if(mInHandPrefab)
		{
			RemoveInHand();
		}
		base.Exit ();
	}
}
