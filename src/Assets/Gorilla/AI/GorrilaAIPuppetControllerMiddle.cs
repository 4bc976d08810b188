/*
 * An AI controller that picks fighting commands at random for its puppet, from the distance band
 * and the opponent's state. Each override rolls Random.Range(1,100), giving 1 to 99, and acts only
 * above a threshold. OpponentNear tries punches and triplePunchCombo before falling to
 * OpponentAgainst, which is also reached from OpponentLowBlocking and OpponentStartUp. Checks that
 * lack a return are independent, so one call can send several commands.
 */
using UnityEngine;
using System.Collections;

public class GorrilaAIPuppetControllerMiddle : AIPuppetController
{
	/// <summary>
	/// Filled once in Awake with command-name strings. OpponentNear hands triplePunchCombo to
	/// ExecuteCombo.
	/// </summary>
	protected ArrayList triplePunchCombo;
	protected ArrayList dashDashLeftPunchCombo;
	protected ArrayList dashDashRightPunchCombo;
	
	void Awake ()
	{
		int a = 0;
		
		// Ends with 63 entries: one Punch1, thirty Blank/Punch1 pairs, then Punch1 and Blank.
		triplePunchCombo = new ArrayList();
		triplePunchCombo.Add("Punch1");
		for(a = 0; a < 30; a++)
		{
			triplePunchCombo.Add("Blank");
			triplePunchCombo.Add("Punch1");
		}
		triplePunchCombo.Add("Punch1");
		triplePunchCombo.Add("Blank");
		
		// Each dash list ends with 36 entries: 31 dash commands, four Punch1, then Blank.
		dashDashLeftPunchCombo = new ArrayList();
		dashDashLeftPunchCombo.Add("DashLeft");
		for(a = 0; a < 30; a++)
		{
			dashDashLeftPunchCombo.Add("DashLeft");
		}
		dashDashLeftPunchCombo.Add("Punch1");
		dashDashLeftPunchCombo.Add("Punch1");
		dashDashLeftPunchCombo.Add("Punch1");
		dashDashLeftPunchCombo.Add("Punch1");
		dashDashLeftPunchCombo.Add("Blank");
		
		dashDashRightPunchCombo = new ArrayList();
		dashDashRightPunchCombo.Add("DashRight");
		for(a = 0; a < 30; a++)
		{
			dashDashRightPunchCombo.Add("DashRight");
		}
		dashDashRightPunchCombo.Add("Punch1");
		dashDashRightPunchCombo.Add("Punch1");
		dashDashRightPunchCombo.Add("Punch1");
		dashDashRightPunchCombo.Add("Punch1");
		dashDashRightPunchCombo.Add("Blank");
	}
	
	public override void Execute (int aStep)
	{
		base.Execute (aStep);
	}
	
	
	
	
	////**********************
	// IDLE BEHAVIORS
	////**********************
	protected override void PuppetJumping()
	{
		// check for hards attacks to throw the opponent hits soon
		if(Random.Range(1,100)>30)
		{
			// Reached on 69 of 99 rolls, and only at distances other than far. Kick1 is chosen on
			// rolls 51 to 99, and Punch1 otherwise.
			if(mCurrentDistance == DISTANCE_CLOSE || mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_MEDIUM)
			{
				if(Random.Range(1,100)>50)
				{
					mPuppet.Command ("Kick1");
				}
				else 
				{
					mPuppet.Command ("Punch1");
				}
			}
		}
	}
	
	/// <summary>
	/// Up to three independent steps: a rare close kick, a rare jump, then a possible block if the
	/// jump is an attack.
	/// </summary>
	protected override void OpponentJumping(JumpMovePuppetState aJumpPuppetState)
	{
		// AI Brain
		bool kicked = false;
		// check for hards attacks to throw the opponent hits soon
		if(Random.Range(1,100) > 97)
		{
			if ( mCurrentDistance == DISTANCE_CLOSE || mCurrentDistance == DISTANCE_AGAINST )
			{
				mPuppet.Command ("Kick1");
				// Setting the flag skips the jump roll, so a kick and a jump never share one call.
				kicked = true;
			}
		}


		
		// check for hards attacks to throw the opponent hits soon
		if(!kicked && Random.Range(1,100) > 97) 
		{
			// A direction of 1 selects LeftUp and any other value selects RightUp, each followed
			// by Blank.
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("LeftUp");
				mPuppet.Command("Blank");
			}
			else
			{
				mPuppet.Command ("RightUp");
				mPuppet.Command ("Blank");
			}
		}
		
		// Block is sent on 49 of 99 rolls, and the method returns either way.
		if(aJumpPuppetState.isAttacking == true)
		{
			if(Random.Range(1,100) > 50)
			{
				mPuppet.Command("Block");
			}
			
			return;
		}
		
		
	}
	
	/// <summary>
	/// Only AGAINST and CLOSE have cases. OpponentMedium then runs at every distance, so a step,
	/// jump, special or Super may follow.
	/// </summary>
	protected override void OpponentDown()
	{
		switch(mCurrentDistance)
		{
			case DISTANCE_AGAINST:
				// A direction of 1 gives Right here, the reverse of the other handlers.
				if(mPuppet.direction == 1)
				{
					mPuppet.Command ("Right");
				}
				else
				{
					mPuppet.Command ("Left");
				}
				break;
			case DISTANCE_CLOSE:
				// Punch1 fires only on a roll of 99. Otherwise Blank alone is sent.
				if(Random.Range(1,100) > 98)
				{
					mPuppet.Command ("Punch1");
					mPuppet.Command ("Blank");
				}
				else
				{
					mPuppet.Command ("Blank");
				}
				break;
		}
		
		OpponentMedium();
	}
	
	protected override void OpponentAgainst()
	{	
		// Three exclusive checks, each returning, at 5, 4 and 2 of 99 on fresh rolls. About 88% of
		// calls send nothing.
		if(Random.Range(1,100) > 94)
		{
			mPuppet.Command("DownPunch1");
			mPuppet.Command ("Blank");
			return;
		}
		
		if(Random.Range(1,100) > 95)
		{
			mPuppet.Command("DownKick1");	
			mPuppet.Command ("Blank");
			return;
		}
				
		if(Random.Range(1,100) > 97)
		{
			mPuppet.Command("Kick1");
			mPuppet.Command ("Blank");
			return;
		}

	}
	
	
	protected override void OpponentNear()
	{

		// Two Punch1 rolls and then two combo rolls, each at 4 of 99 and each returning. Only when
		// all four fail does control reach OpponentAgainst.
		if(Random.Range(1,100) > 95)
		{
			mPuppet.Command("Punch1");
			mPuppet.Command ("Blank");
			return;
		}

		if(Random.Range(1,100) > 95)
		{
			mPuppet.Command("Punch1");
			mPuppet.Command ("Blank");
			return;
		}
		
		if(Random.Range(1,100) > 95)
		{
			// Passes the 63-entry list to the base class's ExecuteCombo.
			ExecuteCombo(triplePunchCombo);
			return;
		}
		
		if(Random.Range(1,100) > 95)
		{
			ExecuteCombo(triplePunchCombo);
			return;
		}
		
		OpponentAgainst();
	}
	
	protected override void OpponentMedium()
	{
		// The special (3 of 99) and HalfCircleLeft (3 of 99) do not return, so both, plus a jump
		// or step, can be sent in one call.
		if(Random.Range(1,100) > 96)
		{
			mPuppet.Command("QuarterCircleHalfRightPunch");
			mPuppet.Command ("Blank");
		}
		
		if(Random.Range(1,100) > 96)
		{
			mPuppet.Command("HalfCircleLeft");
		}
		
		if(Random.Range(1,100) > 98)
		{
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("LeftUp");
				mPuppet.Command ("Blank");
			}
			else
			{
				mPuppet.Command("RightUp");
				mPuppet.Command ("Blank");
			}
			
			return;
		}
		
		if(Random.Range(1,100) > 90)
		{
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("Left");
			}
			else
			{
				mPuppet.Command("Right");
			}
			
			return;
		}
		
		// Reached only after both the jump and the step rolls fail. Super is sent on 7 of 99 rolls
		// when the meter is strictly above 99.0.
		if(Random.Range(1,100) > 92)
		{
			if(mPuppet.super >99.0f)
			{
				mPuppet.Command("Super");
			}
		}
	}
	
	protected override void OpponentFar()
	{
		// The special does not return, so a sideways step (4 of 99) can follow it.
		if(Random.Range(1,100) > 96)
		{
			mPuppet.Command("QuarterCircleHalfRightPunch");
			mPuppet.Command ("Blank");
		}
		if(Random.Range(1,100) > 95)
		{
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("Left");
			}
			else
			{
				mPuppet.Command("Right");
			}
			
			return;
		}

	}
	
	
	protected override void OpponentBlocking()
	{
		// DownKick1 does not return, so a step can still follow it in the same call.
		if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
		{
			if(Random.Range(1,100) > 90)
			{
				mPuppet.Command ("DownKick1");		
				mPuppet.Command ("Blank");
			}
		}
		
		if(Random.Range(1,100) > 95)
		{
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("Left");
			}
			else
			{
				mPuppet.Command("Right");
			}
			
			return;
		}
	}
	
	protected override void OpponentLowBlocking()
	{
		// AGAINST is excluded here. Other distances, or a failed 4 of 99 roll, go to
		// OpponentAgainst.
		if(mCurrentDistance == DISTANCE_MEDIUM || mCurrentDistance == DISTANCE_CLOSE)
		{
			if(Random.Range(1,100) > 95)
			{
				if(mPuppet.direction == 1)
				{
					mPuppet.Command("LeftUp");
					mPuppet.Command ("Blank");
				}
				else
				{
					mPuppet.Command("RightUp");
					mPuppet.Command ("Blank");
				}
				return;
			}
		}
		OpponentAgainst();
	}
	
	protected override void OpponentRecovering(AttackPuppetState aAttackPuppetState)
	{
		// attack defend getup attack
		
		if(Random.Range(1, 100) > 96)
		{
			// Reached on 3 of 99 rolls at close range. DownPunch1 is picked on 69 of 99 and
			// DownKick1 otherwise.
			if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
			{
				if(Random.Range(1, 100) > 30)
				{
					mPuppet.Command("DownPunch1");
					mPuppet.Command ("Blank");
				}
				else
				{
					mPuppet.Command("DownKick1");
					mPuppet.Command ("Blank");
				}
				return;
			}
		}
		
		if(Random.Range(1, 100) > 98)
		{
			// Stepping happens on a roll of 99 only.
			if(mPuppet.direction == 1)
			{
				mPuppet.Command("Left");
			}
			else
			{
				mPuppet.Command("Right");
			}
			
			return;
		}
	}
	
	protected override void OpponentStartUp(AttackPuppetState aAttackPuppetState)
	{
		if(Random.Range (1,100) > 98)
		{
			// DownPunch1 (9 of 99) and the OpponentAgainst call (39 of 99) are rolled
			// independently, so both can fire. The return runs regardless.
			if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
			{
				if(Random.Range (1,100) > 90)
				{
					mPuppet.Command ("DownPunch1");	
				}
				
				if(Random.Range (1,100) > 60)
				{
					OpponentAgainst();
				}
				return;
			}
		}
		
		// Blocking behavior
		if(Random.Range (1,100) > 98)
		{
			// The Block and DownBlock gates each pass only on a roll of 99 and only at close
			// range.
			if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
			{
				mPuppet.Command("Block");
				return;
			}
		}
		
		
		if(Random.Range (1,100) > 98)
		{
			if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
			{
				mPuppet.Command("DownBlock");
				return;
			}
		}
	}
	
	protected override void OpponentAttacking(AttackPuppetState aAttackPuppetState)
	{
		// puppet can so stuff for this situation, and read the Type of the attack
		// first example if the attack is low or mid the puppet can anticipate the direction a little better and block better.
		if(Random.Range(1, 100) > 70)
		{
			// Reached on 29 of 99 rolls. Low attacks get DownBlock and all other attack types get
			// Block. At medium or far nothing is sent.
			if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
			{
				if( aAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_LOW)
				{
					mPuppet.Command("DownBlock");
				}
				else if(mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
				{
					mPuppet.Command("Block");	
				}
				
				return;
			}
		}
	}
}
