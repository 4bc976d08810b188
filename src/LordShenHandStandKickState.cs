/*
 * Attack state that lunges at step 33, hits on frame 55, and shows a trail on limb only while the
 * state is active.
 */
using UnityEngine;

public class LordShenHandStandKickState : AttackPuppetState {
	public GameObject limb;
	public Material trailMaterial;
	protected TrailRenderer tr;

	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		LordShen_HandstandKick lAttack = (LordShen_HandstandKick)ScriptableObject.CreateInstance("LordShen_HandstandKick");
        for (int i = 0; i < mAttackFrameData.Length; i++)
        {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
        }
        mAttackFrameData[55] = lAttack;
		for (int i = 56; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	public override void Enter () {
		base.Enter ();
        puppet.animation.Rewind();
		// A fresh TrailRenderer is added on every Enter and destroyed in Exit; without that
		// pairing, each use would leave another trail on limb.
		tr = (TrailRenderer)limb.AddComponent("TrailRenderer");
		tr.time = 0.5f;
		tr.material = trailMaterial;
	}
	public override void Execute (int aStep) {
        if (aStep == 33)
        {
            // Single push: x changes by -28 × direction and y by +15.
            puppet.velocity.x -= 28.0f * puppet.direction;
            puppet.velocity.y += 15.0f;
        }
		base.Execute (aStep);
	}
	public override void Exit () {
		Destroy( tr );
		base.Exit ();
	}
}
