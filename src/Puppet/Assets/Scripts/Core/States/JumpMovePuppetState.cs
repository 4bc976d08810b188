using UnityEngine;

/**
 * A jump, straight or lateral; a punch or kick in the air is the jump's attack for a few frames, or until it lands.
 */
public class JumpMovePuppetState : PuppetState
{
	public int direction;
	public bool lateral;
	public float jumpSpeed = 30;
	public float lateralSpeed = 12;
	public int attackFrames = 8;
	
	protected bool mIsAttacking;
	protected int mAttackStartFrame;
	protected int mScoreAtAttack;
	protected Attack mCurrentAttack;
	protected Attack mPunchAttack;
	protected Attack mKickAttack;
	
	public bool isAttacking
	{
		get { return mIsAttacking; }
	}
	
	public Attack currentAttack
	{
		get { return mCurrentAttack; }
	}
	
	public override int stateType
	{
		get { return JUMPING; }
	}
	
	public override bool holdsPuppet
	{
		get { return true; }
	}
	
	public override void Enter()
	{
		mIsAttacking = false;
		mCurrentAttack = null;
		base.Enter();
		puppet.velocity.y = jumpSpeed;
	}
	
	public override void Execute(int aStep)
	{
		base.Execute(aStep);
		
		if(lateral)
		{
			puppet.characterController.Move(new Vector3(direction * lateralSpeed * Time.fixedDeltaTime, 0, 0));
		}
		
		// a landed hit scores: the attack lands once, or is blocked once, as a ground attack's single frame does
		if(mIsAttacking && (aStep - mAttackStartFrame >= attackFrames || puppet.score != mScoreAtAttack || mCurrentAttack.hasBeenBlocked))
		{
			mIsAttacking = false;
		}
		
		if(aStep > 1 && puppet.velocity.y <= 0 && puppet.characterController.isGrounded)
		{
			StateComplete();
		}
	}
	
	public override void Command(string aCommand)
	{
		if(mCurrentAttack)
		{
			return;
		}
		
		if(aCommand == "Punch1")
		{
			StartAttack(mPunchAttack);
		}
		else if(aCommand == "Kick1")
		{
			StartAttack(mKickAttack);
		}
	}
	
	protected void StartAttack(Attack aAttack)
	{
		mCurrentAttack = aAttack;
		mIsAttacking = true;
		mAttackStartFrame = mCurrentFrame;
		mScoreAtAttack = puppet.score;
		aAttack.hasBeenBlocked = false;
	}
}
