/*
 * Wolf's pot-throwing attack. A per-step table marks step 30 as the projectile frame, earlier
 * steps as startup and later ones as recovery. A pot model is held in the hand from step 10 until
 * step 31, and Exit removes the model if the state ends before step 31.
 */
using UnityEngine;

public class WolfThrowPotState : AttackProjectileState
{
    public GameObject inHandPrefab;
    public Transform inHandParent;
    protected GameObject mInHandPrefab;
    // Use this for initialization
    void Start()
    {
        // One entry per animation step, including the last. stateAnimationLength must be at least
        // 30 so that index 30 exists.
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }

        mAttackFrameData[30] = AttackProjectile.ATTACKPROJECTILE;

        for (int i = 31; i < mAttackFrameData.Length; i++)
        {
            mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
        }
    }
    
    public override void Enter()
    {
        base.Enter();
        this.puppet.animation.Rewind();
    }

    public override void Execute(int aStep)
    {
        if (aStep == 10)
        {
            mInHandPrefab = (GameObject)Instantiate(inHandPrefab, inHandParent.position, Quaternion.identity);
            mInHandPrefab.transform.parent = inHandParent;

            // Fixed local scale, rotation and position, set after parenting, so they are relative
            // to inHandParent.
            mInHandPrefab.transform.localScale = new Vector3(3.2f,3.2f,3.2f);

            mInHandPrefab.transform.localRotation = Quaternion.Euler(new Vector3(335.2263f, 172.4039f, 357.9006f));
            mInHandPrefab.transform.localPosition = new Vector3(-0.2228885f, -1.689534f, -0.003818363f);
        }

        // Step 31 is the first recovery entry, so the model disappears as recovery begins.
        if (aStep == 31)
        {
            RemoveInHand();
        }

        base.Execute(aStep);
    }

    public override void Exit()
    {
        if (mInHandPrefab)
            RemoveInHand();

        base.Exit();
    }

    void RemoveInHand()
    {
        Destroy(mInHandPrefab);
    }

    /// <summary>
    /// Commands given during this state have no effect.
    /// </summary>
    public override void Command(string aCommand)
    {

    }
}
