/*
 * Attack state that spawns particlePrefab at step 67 and fires its projectile on frame 68,
 * ignoring commands meanwhile.
 */
using UnityEngine;

public class LordShenGroundSlamState : AttackProjectileState {
	public GameObject particlePrefab;

	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		for(int i = 0; i < mAttackFrameData.Length; i++){
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		// Needs stateAnimationLength of at least 68; frames 69 and 70 stay startup before recovery
		// starts at 71.
		mAttackFrameData[68] = AttackProjectile.ATTACKPROJECTILE;
		for (int i = 71; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	public override void Enter () {
		base.Enter ();
        puppet.animation.Rewind();
	}
	public override void Execute (int aStep) {
		if(aStep == 67)
		{
			Instantiate( particlePrefab, transform.position, Quaternion.identity );

		}
		base.Execute (aStep);
	}
    public override void Command(string aCommand)
    {
    }
}
