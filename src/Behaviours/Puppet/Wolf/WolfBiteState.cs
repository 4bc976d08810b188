/*
 * An attack state that hits with Wolf_HighPunch1 on frame 24 and Wolf_HighKick on frame 25, then
 * recovers from frame 26. Enter rewinds the animation after the base setup. Step 25 spawns
 * slobberParticle parented to slobberAttachment at its local origin.
 */
using UnityEngine;

public class WolfBiteState : AttackPuppetState
{
    public Transform slobberAttachment;
    public GameObject slobberParticle;
    
	void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_HighPunch1)ScriptableObject.CreateInstance("Wolf_HighPunch1");
        Attack hkick = (Wolf_HighKick)ScriptableObject.CreateInstance("Wolf_HighKick");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
        
		mAttackFrameData[24] = atk;
		mAttackFrameData[25] = hkick;
		
		
		for (int i = 26; i < mAttackFrameData.Length; i++)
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
        if (aStep == 25)
        {
            // The effect is created at the prefab's own pose, then reparented and moved to local
            // zero so it sits on the attachment point and moves with it.
            GameObject slobberEffect = (GameObject)Object.Instantiate(slobberParticle);
            
            slobberEffect.transform.parent = slobberAttachment;
            slobberEffect.transform.localPosition = new Vector3(0,0,0);
        }
		base.Execute(aStep);
	}
}
