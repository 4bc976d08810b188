/*
 * Feather throw: Enter spawns a half-scale prop under inHandParent, step 20 destroys it just
 * before the projectile frames 22, 28 and 35, and Exit removes it if the state ends sooner.
 */
using UnityEngine;

public class LordShenThrowFeatherState : AttackProjectileState {
	public GameObject inHandPrefab;
	public Transform inHandParent;
	protected GameObject mInHandPrefab;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[22] = AttackProjectile.ATTACKPROJECTILE;
		mAttackFrameData[28] = AttackProjectile.ATTACKPROJECTILE;
		mAttackFrameData[35] = AttackProjectile.ATTACKPROJECTILE;

		// Frames 36 to 38 keep the startup marker, since recovery starts at 39.
		for(int i = 39; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		base.Enter();
		puppet.animation.Rewind();
		mInHandPrefab = (GameObject)Instantiate(inHandPrefab, inHandParent.position, Quaternion.identity);
		mInHandPrefab.transform.parent = inHandParent;
		mInHandPrefab.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}
	
	public override void Execute(int aStep) {
		if(aStep == 20) {
			RemoveInHand();
		}
		
		base.Execute (aStep);
	}
	
	public override void Exit () {
		// Unity objects test false once destroyed, so this skips a prop already removed at step
		// 20.
		if(mInHandPrefab) {
			RemoveInHand();
		}
		
		base.Exit ();
	}
	
	private void RemoveInHand() {
		Destroy(mInHandPrefab);
	}
	
	public override void Command (string aCommand) {
	}
}
