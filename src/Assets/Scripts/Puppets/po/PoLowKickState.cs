/*
 * Sliding low kick: Po_LowKick is on frames 3 and 6 to 9, with recovery from 10. Execute adds a
 * dash burst and particles when mCurrentFrame is 3, a hop and a foot trail at step 3, and detaches
 * the trail at step 9.
 */
using UnityEngine;

public class PoLowKickState : AttackPuppetState {
	public GameObject foot;
	public GameObject trailer;
	protected GameObject mTrailer;
	public GameObject dashParticlePrefab;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_LowKick lowKick = (Po_LowKick)ScriptableObject.CreateInstance("Po_LowKick");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[3] = lowKick;
		mAttackFrameData[6] = lowKick;
		mAttackFrameData[7] = lowKick;
		mAttackFrameData[8] = lowKick;
		mAttackFrameData[9] = lowKick;
		
		
		for(int i = 10; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		base.Enter ();
	}
	
	public override void Execute(int aStep) {
		if(mCurrentFrame == 3) {
			puppet.velocity.x += -80 * puppet.direction;
			Instantiate(dashParticlePrefab, transform.position, Quaternion.identity);
		}
		
		if(aStep == 3) {
			puppet.velocity.x -= 35 * puppet.direction;
			puppet.velocity.y += 15;
			
			mTrailer = (GameObject)Instantiate(trailer, foot.transform.position, Quaternion.identity);
			mTrailer.transform.parent = foot.transform;
			mTrailer.transform.localPosition = new Vector3(0, 0, 0);
		}
		
		if(aStep == 9) {
			DestroyTrailer();	
		}
		
		base.Execute (aStep);
	}
	
	/// <summary>
	/// Skips when no trail was spawned; otherwise asks its Streamer to destroy itself and unparents
	/// it, which keeps its world position so it no longer follows the foot.
	/// </summary>
	protected void DestroyTrailer() {
		if(mTrailer == null) {
			return;	
		}
		
		Streamer myStreamer = (Streamer)mTrailer.GetComponent(typeof(Streamer));
		myStreamer.Destroy();	
		mTrailer.transform.parent = null;
	}
}
