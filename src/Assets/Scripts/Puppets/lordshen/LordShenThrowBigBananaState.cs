/*
 * Throw with a held prop: step 30 spawns the prop under inHandParent, and step 57 destroys it as
 * the projectile frame fires. Exit destroys any prop still alive if the state ends early.
 */
using UnityEngine;

public class LordShenThrowBigBananaState : AttackProjectileState {
	public GameObject inHandPrefab;
	public Transform inHandParent;
	protected GameObject mInHandPrefab;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[57] = AttackProjectile.ATTACKPROJECTILE;
		
		for(int i = 58; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		base.Enter();
		puppet.animation.Rewind();
	}
	
	public override void Execute(int aStep) {
		if(aStep == 30) {
			// Placed 2 world units along x from the parent, then parented with unit local scale.
			mInHandPrefab = (GameObject)Instantiate(inHandPrefab, inHandParent.position + new Vector3(2, 0, 0), inHandPrefab.transform.rotation);
			mInHandPrefab.transform.parent = inHandParent;
			mInHandPrefab.transform.localScale = new Vector3(1, 1, 1);
		}
		
		if(aStep == 57) {
			RemoveInHand();
		}
		
		base.Execute (aStep);
	}
	
	private void RemoveInHand() {
		Destroy(mInHandPrefab);
	}
	
	public override void Exit () {
		if(mInHandPrefab) {
			RemoveInHand();
		}
		
		base.Exit ();
	}
	
	/// <summary>
	/// Empty and skips base.Command, so commands sent to this state do nothing.
	/// </summary>
	public override void Command (string aCommand) {
	}
}
