using UnityEngine;

/**
 * A state of a Puppet: one animation, run once a fixed step by the puppet with the state's own frame count.
 * A state that holds the puppet takes its commands until it completes.
 */
public class PuppetState : BasicState
{
	public const int ATTACK = 0;
	public const int IDLE = 1;
	public const int BLOCK = 2;
	public const int MOVE = 3;
	public const int STUNNED = 4;
	public const int JUMPING = 6;
	public const int FALL = 8;
	
	public const int PUPPETSTATE_AIR = JUMPING;
	public const int PUPPETSTATE_MOVE = MOVE;
	
	public string animationName;
	public int stateAnimationLength = 30;
	
	protected int mCurrentFrame;
	protected Puppet mPuppet;
	
	public Puppet puppet
	{
		get
		{
			if(!mPuppet)
			{
				mPuppet = (Puppet)GetComponent(typeof(Puppet));
			}
			return mPuppet;
		}
	}
	
	public virtual int stateType
	{
		get { return IDLE; }
	}
	
	public virtual bool holdsPuppet
	{
		get { return false; }
	}
	
	public override void Enter()
	{
		// Reset before base.Enter, so anything it runs sees frame 0.
		mCurrentFrame = 0;
		base.Enter();
		
		// With no Animation or no name, the state runs without playing anything.
		if(puppet.animation && !string.IsNullOrEmpty(animationName))
		{
			puppet.animation.Play(animationName);
		}
	}
	
	public override void Execute(int aStep)
	{
		// aStep is the puppet's step count, which is 1 on the first step after Enter.
		mCurrentFrame = aStep;
	}
	
	public virtual void Command(string aCommand)
	{
	}
	
	public virtual void StateComplete()
	{
		// A listener may already have moved the puppet on, and then this leaves it there.
		if(puppet.currentState == this)
		{
			puppet.ChangeState(puppet.idleState);
		}
	}
}
