/*
 * Drives an AI puppet one step at a time. Each Execute call sorts the horizontal gap to the
 * opponent into one of four distance bands, then runs one virtual hook chosen by a fixed priority
 * of situations. Subclasses fill in the empty hooks with behaviour. A combo list handed to
 * ExecuteCombo takes over, sending one command per step until it runs out. SetPuppet and
 * SetOpponent must be called before Execute, since it reads both puppets' positions and states.
 */
using UnityEngine;
using System.Collections;

public class AIPuppetController : PuppetController
{
	public const string DISTANCE_AGAINST = "distanceAgainst";
	public const string DISTANCE_CLOSE = "distanceClose";
	public const string DISTANCE_MEDIUM = "distanceMedium";
	public const string DISTANCE_FAR = "distanceFar";
	
	protected string mCurrentDistance = DISTANCE_FAR;
	protected int mCurrentComboLocation;
	protected ArrayList mComboList;
	
	public override void Execute(int aStep)
	{
		mOpponentCurrentStateType = mOpponent.currentState.stateType;
		mOpponentCurrentState = mOpponent.currentState;

		// Bands by absolute x gap: below 6.5 is against, 6.5 to under 10 is close, 10 to under 20
		// is medium, and 20 or more is far. For example, a gap of 12 gives DISTANCE_MEDIUM.
		float lDistance = Mathf.Abs(mOpponent.position.x - mPuppet.position.x);

		if (lDistance < 6.5f)
		{
			mCurrentDistance = DISTANCE_AGAINST;
			
		}
		else if (lDistance < 10f && lDistance >= 6.5f)
		{
			mCurrentDistance = DISTANCE_CLOSE;
		}
		else if (lDistance < 20f && lDistance >= 10f)
		{
			mCurrentDistance = DISTANCE_MEDIUM;
		}
		else
		{
			mCurrentDistance = DISTANCE_FAR;
		}

		// A fallen puppet drops any queued combo and gets its hook, then carries on into the
		// checks below in the same step.
		if (mPuppet.currentState.stateType == PuppetState.FALL)
		{
			ResetCombo();
			PuppetFallenOver();
		}

		// While a combo is queued, each step sends one entry and skips every situation check. Once
		// the index passes the end, the combo is cleared and that step sends nothing.
		if (mComboList != null)
		{
			if (mCurrentComboLocation >= mComboList.Count)
			{
				ResetCombo();
				return;
			}

			mPuppet.Command((string)mComboList[mCurrentComboLocation]);
			mCurrentComboLocation ++;

			return;
		}

		if (mPuppet.currentState.stateType == PuppetState.JUMPING)
		{
			PuppetJumping();
			return;
		}

		// The order of these checks sets their priority: own jump, opponent jumping, attacking,
		// startup, recovery, blocking, down, and only then distance. An attack frame matching none
		// of the three cases falls through.
		if (mOpponentCurrentState.stateType == PuppetState.JUMPING)
		{
			JumpMovePuppetState lOpponentJumpPuppetState = (JumpMovePuppetState) mOpponentCurrentState;

			OpponentJumping(lOpponentJumpPuppetState);
			return;
		}

		if (mOpponentCurrentState.stateType == PuppetState.ATTACK)
		{
			AttackPuppetState lOpponentAttackPuppetState = (AttackPuppetState) mOpponentCurrentState;

			if (lOpponentAttackPuppetState.currentAttackFrameData.attacking)
			{
				OpponentAttacking(lOpponentAttackPuppetState);
				return;
			}
			else if (lOpponentAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_STARTUP)
			{
				OpponentStartUp(lOpponentAttackPuppetState);
				return;
			}
			else if (lOpponentAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_RECOVER)
			{
				OpponentRecovering(lOpponentAttackPuppetState);
				return;
			}
		}
		
		if (mOpponentCurrentState.stateType == PuppetState.BLOCK)
		{
			BlockPuppetState lOpponentBlockPuppetState = (BlockPuppetState) mOpponentCurrentState;

			Debug.Log("Blockin");
			if (lOpponentBlockPuppetState.blockType == BlockPuppetState.BLOCK_HIGH)
			{
				Debug.Log("OpponentBlocking");
				OpponentBlocking();
			}
			else
			{
				Debug.Log("OpponentLowBlocking");
				OpponentLowBlocking();
			}

			return;
		}


		if (mOpponentCurrentState.stateType == PuppetState.FALL)
		{
			OpponentDown();
			return;
		}

		switch (mCurrentDistance)
		{
			case DISTANCE_AGAINST:
				OpponentAgainst();
				break;
			case DISTANCE_CLOSE:
				OpponentNear();
				break;
			case DISTANCE_MEDIUM:
				OpponentMedium();
				break;
			case DISTANCE_FAR:
				OpponentFar();
				break;
		}
		
		base.Execute(aStep);
	}
	
	protected void ResetCombo()
	{
		mCurrentComboLocation = 0;
		mComboList = null;
	}
	
	protected virtual void ExecuteCombo(ArrayList aArrayList)
	{
		 mComboList = aArrayList;
	}

	#region EXECUTELISTS

	protected virtual void PuppetFallenOver()
	{
		// The integer Random.Range excludes its upper bound, so only a roll of 9 out of 0 to 9
		// passes. That gives about one chance in ten per step.
		if (Random.Range(0, 10) > 8)
		{
			mPuppet.Command(PuppetCommands.COMMAND_BLANK);
		}
	}

	protected virtual void PuppetJumping() { }
	protected virtual void OpponentNear() { }
	protected virtual void OpponentFar() { }
	protected virtual void OpponentAgainst() { }
	protected virtual void OpponentMedium() { }
	protected virtual void OpponentDown() { }
	protected virtual void OpponentBlocking() { }
	protected virtual void OpponentLowBlocking() { }
	protected virtual void OpponentRecovering(AttackPuppetState aAttackPuppetState) { }
	protected virtual void OpponentStartUp(AttackPuppetState aAttackPuppetState) { }
	protected virtual void OpponentAttacking(AttackPuppetState aAttackPuppetState) { }
	protected virtual void OpponentJumping(JumpMovePuppetState aJumpPuppetState) { }
	#endregion

}
