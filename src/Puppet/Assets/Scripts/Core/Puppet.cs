using UnityEngine;

/**
 * A fighter. Takes commands from a PuppetController, turns them into states (PuppetAction in each character)
 * and runs the current state once a fixed step, moving by gravity and velocity through its CharacterController.
 * direction -1 faces +x, 1 faces -x.
 */
public class Puppet : EventDispatcher
{
	public const string EVENT_DEATH = "evenDeath";
	public const string EVENT_STATECOMPLETED = "stateCompleted";
	
	public const int STATETYPE_ATTACK = PuppetState.ATTACK;
	public const int STATETYPE_MOVE = PuppetState.MOVE;
	public const int STATETYPE_JUMP = PuppetState.JUMPING;
	public const int STATETYPE_DEFEND = PuppetState.BLOCK;
	public const int STATETYPE_FALL = PuppetState.FALL;
	
	public const float MAX_HEALTH = 100;
	public const float MAX_SUPER = 100;
	
	public PuppetState idleState;
	public LateralMovePuppetState movePuppetState;
	public CrouchIdlePuppetState croucheIdlePuppetState;
	public JumpMovePuppetState jumpPuppetState;
	public DashLateralMovePuppetState dashPuppetState;
	public PuppetState standingPunchState;
	public PuppetState crouchingPunchState;
	public PuppetState standingKickState;
	public PuppetState crouchingKickState;
	public PuppetState blockPuppetState;
	public PuppetState blockLowPuppetState;
	public PuppetState winPuppetState;
	public PuppetState losePuppetState;
	public PuppetState openAnimationState;
	public StunPuppetState stunPuppetState;
	public PuppetState fallPuppetState;
	
	public GameObject[] hitAreas;
	
	public Vector3 velocity;
	public float gravity = 80;
	public float friction = 0.85f;   // a step's share of velocity.x kept, on the ground and in the air
	public int score;
	
	protected float mHealth = MAX_HEALTH;
	protected float mSuper;
	protected int mDirection = -1;
	protected bool mFrozen;
	protected bool mCompleting;
	protected int mStateStep;
	protected PuppetState mCurrentState;
	protected CharacterController mCharacterController;
	
	/// <summary>
	/// Each set to 0 or below clamps to 0 and sends EVENT_DEATH again, not only the first time.
	/// </summary>
	public float health
	{
		get { return mHealth; }
		set
		{
			mHealth = value;
			if(mHealth <= 0)
			{
				mHealth = 0;
				DispatchEvent(EVENT_DEATH);
			}
		}
	}
	
	public float super
	{
		get { return mSuper; }
		// Clamped to 0 to 100 on every set, so adding to a full bar changes nothing.
		set { mSuper = Mathf.Clamp(value, 0, MAX_SUPER); }
	}
	
	public int direction
	{
		get { return mDirection; }
	}
	
	public Vector3 position
	{
		get { return transform.position; }
	}
	
	public CharacterController characterController
	{
		get
		{
			if(!mCharacterController)
			{
				mCharacterController = (CharacterController)GetComponent(typeof(CharacterController));
			}
			return mCharacterController;
		}
	}
	
	public PuppetState currentState
	{
		get { return mCurrentState; }
	}
	
	//--------------------------------------
	// COMMANDS AND STATES
	//--------------------------------------
	
	public void Command(string aCommand)
	{
		// A holding state takes every command, so a stunned puppet ignores Punch1 until the stun
		// ends.
		if(mCurrentState && mCurrentState.holdsPuppet)
		{
			mCurrentState.Command(aCommand);
		}
		else
		{
			PuppetAction(aCommand);
		}
	}
	
	protected virtual void PuppetAction(string aCommand)
	{
	}
	
	public void ChangeState(PuppetState aState)
	{
		// No completion event is sent when leaving idle, when re-entering the same state, or when
		// changing from inside a completion listener; mCompleting stops that recursion.
		if(mCurrentState && mCurrentState != idleState && mCurrentState != aState && !mCompleting)
		{
			// listeners see the state that has just completed; a listener that commands the puppet changes it once,
			// and its change stands
			PuppetState lCompleted = mCurrentState;
			mCompleting = true;
			DispatchEvent(EVENT_STATECOMPLETED);
			mCompleting = false;
			if(mCurrentState != lCompleted)
			{
				return;
			}
		}
		
		if(mCurrentState)
		{
			mCurrentState.Exit();
		}
		
		mCurrentState = aState;
		// FixedUpdate counts the step up before Execute, so a state's first step is 1.
		mStateStep = 0;
		
		if(mCurrentState)
		{
			mCurrentState.Enter();
		}
	}
	
	public void ChangeDirection(int aDirection)
	{
		mDirection = aDirection;
		// direction -1 gives a yaw of 90 degrees, and 1 gives -90.
		transform.rotation = Quaternion.Euler(0, -90 * aDirection, 0);
	}
	
	//--------------------------------------
	// HITS
	//--------------------------------------
	
	public bool WillHit(Attack aAttack)
	{
		if(!mCurrentState || mCurrentState.stateType != PuppetState.BLOCK)
		{
			return true;
		}
		
		BlockPuppetState lBlockState = (BlockPuppetState)mCurrentState;
		if(lBlockState.blockType == BlockPuppetState.BLOCK_LOW)
		{
			return aAttack.attackType != Attack.ATTACKTYPE_LOW;
		}
		
		// A standing block stops every type but low, air and super included.
		return aAttack.attackType == Attack.ATTACKTYPE_LOW;
	}
	
	// a frozen puppet, or one whose round is decided, takes no more hits (a projectile still flying at the KO)
	public void IncommingHit(Attack aAttack)
	{
		if(mFrozen || mCurrentState == winPuppetState || mCurrentState == losePuppetState || !WillHit(aAttack))
		{
			return;
		}
		
		// the knockback replaces the velocity: an attack that lands on several of its frames knocks no farther
		velocity.x = aAttack.knockback.x * mDirection;
		velocity.y = aAttack.knockback.y;
		
		if(aAttack.knockdown)
		{
			ChangeState(fallPuppetState);
		}
		else
		{
			// Set before ChangeState, which calls the stun state's Enter.
			stunPuppetState.stunLength = aAttack.stunLength;
			ChangeState(stunPuppetState);
		}
		
		// Damage comes after the state change, so death listeners find the puppet already in stun
		// or fall.
		health -= aAttack.damage;
	}
	
	public void ResetHealth()
	{
		// Bypasses the setter, so it sends no EVENT_DEATH and applies no clamp.
		mHealth = MAX_HEALTH;
	}
	
	// stops the puppet, idle, either way: the decision thaws the two for their Win and Lose
	public void Freeze(bool aFreeze)
	{
		mFrozen = aFreeze;
		// While frozen, FixedUpdate skips the state, gravity and movement alike.
		velocity = Vector3.zero;
		ChangeState(idleState);
	}
	
	public void PlayAudio(AudioClip aClip)
	{
		if(audio && aClip)
		{
			audio.clip = aClip;
			audio.Play();
		}
	}
	
	//--------------------------------------
	// UPDATE
	//--------------------------------------
	
	private void FixedUpdate()
	{
		if(mFrozen)
		{
			return;
		}
		
		if(mCurrentState)
		{
			mStateStep++;
			mCurrentState.Execute(mStateStep);
		}
		
		float lStep = Time.fixedDeltaTime;
		
		// At Unity's default fixed step of 0.02 s, a gravity of 80 takes 1.6 off velocity.y each
		// step.
		velocity.y -= gravity * lStep;
		characterController.Move(velocity * lStep);
		
		// Only a downward speed is cleared, so an upward one set this step on the ground survives.
		if(characterController.isGrounded && velocity.y < 0)
		{
			velocity.y = 0;
		}
		// Friction keeps 0.85 per step: a knockback of 50 falls to 42.5 after one step and below
		// 10 after ten.
		velocity.x *= friction;
	}
}
