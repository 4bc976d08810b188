/*
 * An attack state with one Wolf_LowPunch hit on frame 9, startup before it and recovery from frame
 * 10. Enter rewinds the animation after the base setup.
 */
using UnityEngine;

public class WolfLowPunchState : AttackPuppetState
{
    public PuppetState doublePunchState;
    public int doublePunchActivatedFrame;
    
	void Start () 
	{
        mAttackFrameData = new Attack[stateAnimationLength + 1];
        Attack atk = (Wolf_LowPunch)ScriptableObject.CreateInstance("Wolf_LowPunch");
		for (int i = 0; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackStartup.ATTACKSTARTUP;
		}
		
		mAttackFrameData[9] = atk;
		
		for (int i = 10; i < mAttackFrameData.Length; i++)
		{
			mAttackFrameData[i] = AttackRecover.ATTACKRECOVER;
		}
		
	}
	
	public override void Enter()
	{
		base.Enter();
		puppet.animation.Rewind();

	}
	
	public override void Command (string aCommand)
	{
		// A quarter-circle punch first ends this state, then passes the same command to the
		// puppet, so it is handled after this state has completed. base.Command still runs
		// afterwards for every command.
		if (aCommand == "QuarterCircleHalfLeftPunch" || aCommand == "QuarterCircleHalfRightPunch")
		{
			StateComplete();
			puppet.Command(aCommand);
		}
		base.Command (aCommand);
	}
}
