/*
 * Super attack with a limb trail: the frame table has punches on frames 8 and 17 and the super hit
 * on frames 34 to 39. Enter adds a TrailRenderer to limb, Execute adds a jump impulse at step 33
 * and trims x velocity after step 34, and Exit destroys the trail component.
 */
using UnityEngine;

public class PoButtBusterState : AttackPuppetState {
	public GameObject limb;
	public Material trailMaterial;
	protected TrailRenderer tr;
	
	// Use this for initialization
	void Start () {
		mAttackFrameData = new Attack[stateAnimationLength + 1];
		
		Po_HighPunch1 punch1 = (Po_HighPunch1)ScriptableObject.CreateInstance("Po_HighPunch1");
		Po_HighPunch2 punch2 = (Po_HighPunch2)ScriptableObject.CreateInstance("Po_HighPunch2");
		Po_SuperHit superAttack = (Po_SuperHit)ScriptableObject.CreateInstance("Po_SuperHit");
		
		for(int i = 0; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[8] = punch1;
		mAttackFrameData[17] = punch2;
		
		mAttackFrameData[34] = superAttack;
		mAttackFrameData[35] = superAttack;
		mAttackFrameData[36] = superAttack;
		mAttackFrameData[37] = superAttack;
		mAttackFrameData[38] = superAttack;
		mAttackFrameData[39] = superAttack;
		
		for(int i = 40; i < mAttackFrameData.Length; i++) {
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
	}
	
	public override void Enter () {
		base.Enter();
		puppet.animation.Rewind();
		// AddComponent with a type-name string returns Component, hence the cast; a fresh trail is
		// added on each entry and removed by Exit.
		tr = (TrailRenderer)limb.AddComponent("TrailRenderer");
		tr.time = 0.5f;			
		tr.material = trailMaterial;
	}
	
	public override void Execute(int aStep) {
		if(aStep == 33) {
			puppet.velocity.x -= 32 * puppet.direction;
			puppet.velocity.y += 15;
		}
		
		if(aStep > 34) {
			puppet.velocity.x -= 5 * puppet.direction;	
		}
		
		base.Execute (aStep);
	}
	
	public override void Exit () {
		Destroy(tr);
		
		base.Exit ();
	}
}
