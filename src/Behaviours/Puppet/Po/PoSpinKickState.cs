/*
 * An attack state whose frame table places a Po_SpinKick hit on frames 17 to 19, with startup
 * before it and recovery from frame 20. On step 3 it pushes the puppet along x against its facing
 * direction and upward, and attaches a trail object to the foot. On step 20 the trail's Streamer
 * is told to finish and the trail is unparented. Exit destroys whatever mTrailer still refers to.
 */
using UnityEngine;

public class PoSpinKickState : AttackPuppetState
{
	public GameObject foot;
	public GameObject trailer;
	protected GameObject mTrailer;
	// Use this for initialization
	void Start () 
	{
		// The table holds one entry per frame from 0 through stateAnimationLength, so the fixed
		// indices 17 to 19 need stateAnimationLength of at least 19.
		mAttackFrameData = new Attack[ stateAnimationLength + 1] ;
		Attack atk3 = (Po_SpinKick)ScriptableObject.CreateInstance("Po_SpinKick");
		
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[17] = atk3;
		mAttackFrameData[18] = atk3;
		mAttackFrameData[19] = atk3;
		
		for (int i = 20; i < mAttackFrameData.Length; i++)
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
        if (aStep == 3)
        {
			puppet.velocity.x -= 35 * puppet.direction;
			puppet.velocity.y += 15;
			mTrailer = (GameObject)Object.Instantiate(trailer, foot.transform.position, Quaternion.identity);
			mTrailer.transform.parent = foot.transform;
			mTrailer.transform.localPosition = new Vector3(0,0,0);
        }
        if (aStep == 20)
        {
			DestroyTrailer();	
        }
		
		base.Execute(aStep);
	}
	
	protected void DestroyTrailer()
	{
		if(!mTrailer)
		{
			return;	
		}
		Streamer snr = (Streamer)mTrailer.GetComponent(typeof(Streamer));
		snr.Destroy();
		mTrailer.transform.parent = null;
	}
	
	public override void Exit ()
	{
		Destroy (mTrailer);
		base.Exit ();
	}
}
