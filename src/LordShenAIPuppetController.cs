/*
 * Lord Shen's computer opponent: overrides of the base AI controller, one per situation (own jump,
 * opponent jumping or down, each distance, blocking, starting up, attacking or recovering). The
 * handlers roll Unity's integer Random.Range(1, 100), which yields 1 to 99, against thresholds and
 * send command strings to mPuppet. LordShenPuppet turns those strings into state changes, and
 * "Blank" returns it to idle. Some handlers return early so one situation issues a single move.
 * Others run separate rolls and can send several commands in one call.
 */
using UnityEngine;
using System.Collections;

public class LordShenAIPuppetController : AIPuppetController
{
    /// <summary>
    /// Scripted command lists built in Awake; triplePunchCombo ends with 63 entries: one Punch1,
    /// thirty Blank/Punch1 pairs, then Punch1 and Blank.
    /// </summary>
    protected ArrayList triplePunchCombo;
    /// <summary>
    /// 36 entries each: 31 DashLeft (or DashRight in the next list), four Punch1, then a closing
    /// Blank.
    /// </summary>
    protected ArrayList dashDashLeftPunchCombo;
    protected ArrayList dashDashRightPunchCombo;
    
    void Awake(){
        int i = 0;

        triplePunchCombo = new ArrayList();
        triplePunchCombo.Add("Punch1");
        for (i = 0; i < 30; i++)
        {
            triplePunchCombo.Add("Blank");
            triplePunchCombo.Add("Punch1");
        }

        triplePunchCombo.Add("Punch1");
        triplePunchCombo.Add("Blank");
        dashDashLeftPunchCombo = new ArrayList();
        dashDashLeftPunchCombo.Add("DashLeft");
        for (i = 0; i < 30; i++)
        {
            dashDashLeftPunchCombo.Add("DashLeft");
        }
        for (i = 0; i < 4; i++)
        {
            dashDashLeftPunchCombo.Add("Punch1");
        }
        dashDashLeftPunchCombo.Add("Blank");
        dashDashRightPunchCombo = new ArrayList();
        dashDashRightPunchCombo.Add("DashRight");
        for (i = 0; i < 30; i++)
        {
            dashDashRightPunchCombo.Add("DashRight");
        }
        for (i = 0; i < 4; i++)
        {
            dashDashRightPunchCombo.Add("Punch1");
        }
        dashDashRightPunchCombo.Add("Blank");
    }

	/// <summary>
	/// Adds nothing of its own; the per-step decision is left to the base class.
	/// </summary>
	public override void Execute (int aStep) {
        base.Execute(aStep);
	}

    protected override void PuppetJumping()
    {
        // A roll above 10 (89 of the 99 possible values) sends Kick1 while the puppet is in the
        // air.
        if (Random.Range(1, 100) > 10)
        {
            if (Random.Range(1, 100) > 50)
            {
                mPuppet.Command("Kick1");
            }
            else
            {
                mPuppet.Command("Kick1");
            }
        }
    }

	protected override void OpponentJumping(JumpMovePuppetState aJumpPuppetState)
    {
        // Only a roll of 99 (1 in 99) triggers a diagonal jump; with direction 1 it sends LeftUp,
        // which the puppet turns into a jump with direction -1.
        if (Random.Range(1, 100) > 98)
        {
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("LeftUp");
                mPuppet.Command("Blank");
            }
            else
            {
                mPuppet.Command("RightUp");
                mPuppet.Command("Blank");
            }
        }
        // Independent of the jump roll above: an attacking jump from the opponent is blocked on 69
        // of 99 rolls (31 to 99).
        if ((aJumpPuppetState.isAttacking == true) && (Random.Range(1, 100) > 30))
        {
            mPuppet.Command("Block");
        }
	}

	protected override void OpponentDown()
    {
        if (Random.Range(1, 100) > 98)
        {
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("LeftUp");
                mPuppet.Command("Blank");
            }
            else
            {
                mPuppet.Command("RightUp");
                mPuppet.Command("Blank");
            }
        }
        // 2 in 99 (98 or 99); direction 1 maps to Left, which the puppet handles as movement with
        // direction -1.
        if (Random.Range(1, 100) > 97)
        {
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("Left");
            }
            else
            {
                mPuppet.Command("Right");
            }
        }
        // The three rolls here are separate, so one call can send a jump, a walk and the special
        // together; QuarterCircleHalfRightPunch puts the puppet in specialState.
        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
        }
	}

	protected override void OpponentAgainst()
    {
        // Super is tried only when the meter is above 99; LordShenPuppet zeroes super when it
        // handles this command, so the check fails until super exceeds 99 again.
        if (Random.Range(1, 100) > 92 && mPuppet.super > 99.0f)
        {
            mPuppet.Command("Super");
        }
        if (Random.Range(1, 100) > 95)
        {
            mPuppet.Command("DownPunch1");
            mPuppet.Command("Blank");
        }
        else if (Random.Range(1, 100) > 95)
        {
            // Reached only when the first roll failed and a fresh roll passes: (95/99) × (4/99) ≈
            // 3.9% per call, against 4/99 ≈ 4.0% for DownPunch1.
            mPuppet.Command("DownKick1");
            mPuppet.Command("Blank");
        }
	}

	protected override void OpponentNear()
    {
        if (Random.Range(1, 100) > 92 && mPuppet.super > 99.0f)
        {
            mPuppet.Command("Super");
        }
        // The early returns mean a DownKick1 or the double Punch1 ends the call before the special
        // roll and OpponentAgainst; the 1-in-99 jump is rolled only when both fail.
        if (Random.Range(1, 100) > 95)
        {
            mPuppet.Command("DownKick1");
            mPuppet.Command("Blank");
            return;
        }
        else if (Random.Range(1, 100) > 95)
        {
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
            return;
        }
        else if (Random.Range(1, 100) > 98)
        {
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("LeftUp");
                mPuppet.Command("Blank");
            }
            else
            {
                mPuppet.Command("RightUp");
                mPuppet.Command("Blank");
            }
        }
        if (Random.Range(1, 100) > 96)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
        }
        // Falls through to the against-range choices, so a near opponent can also get a second
        // Super roll, DownPunch1 or DownKick1 in the same call.
        OpponentAgainst();
    }

	protected override void OpponentMedium()
    {
        // Double jab on 4 of 99 rolls; otherwise a fresh roll gives a single Punch1 about 3.9% of
        // the time.
        if (Random.Range(1, 100) > 95)
        {
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
        }
        else if (Random.Range(1, 100) > 95)
        {
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
        }
	}

	protected override void OpponentFar()
    {
        // The 1-in-99 walk takes precedence; only if it fails is a new 3-in-99 roll made for the
        // special.
        if (Random.Range(1, 100) > 98)
        {
            if(mPuppet.direction == 1)
            {
                mPuppet.Command("Left");
            }
            else
            {
                mPuppet.Command("Right");
            }
        }
        else if (Random.Range(1, 100) > 96)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
        }
	}

	protected override void OpponentBlocking()
    {
        // At against or close range a blocking opponent is low-kicked on 9 of 99 rolls; the dash
        // and walk rolls below still run in the same call.
        if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
        {
            if (Random.Range(1, 100) > 90)
            {
                mPuppet.Command("DownKick1");
                mPuppet.Command("Blank");
            }
        }
        // Dash on 4 of 99 rolls, else walk on a fresh 4-of-99 roll; both use the left-hand command
        // when direction is 1.
        if (Random.Range(1, 100) > 95)
        {
            if(mPuppet.direction == 1)
            {
                mPuppet.Command("DashLeft");
            }
            else
            {
                mPuppet.Command("DashRight");
            }
        }
        else if (Random.Range(1, 100) > 95)
        {
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("Left");
            }
            else
            {
                mPuppet.Command("Right");
            }
        }
	}

	protected override void OpponentLowBlocking()
    {
        // At medium or close range a 4-in-99 roll jumps and returns; every other case, including
        // DISTANCE_AGAINST, falls through to OpponentAgainst.
        if (mCurrentDistance == DISTANCE_MEDIUM || mCurrentDistance == DISTANCE_CLOSE)
        {
            if (Random.Range(1, 100) > 95)
            {
                if (mPuppet.direction == 1)
                {
                    mPuppet.Command("LeftUp");
                    mPuppet.Command("Blank");
                }
                else
                {
                    mPuppet.Command("RightUp");
                    mPuppet.Command("Blank");
                }
                return;
            }
        }
        OpponentAgainst();
	}
	
	protected override void OpponentRecovering(AttackPuppetState aAttackPuppetState)
    {
        // On 3 of 99 calls at against or close range, a low attack is chosen (DownPunch1 on 69 of
        // 99 inner rolls, DownKick1 otherwise) and the call returns.
        if (Random.Range(1, 100) > 96)
        {
            if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
            {
                if (Random.Range(1, 100) > 30)
                {
                    mPuppet.Command("DownPunch1");
                    mPuppet.Command("Blank");
                }
                else
                {
                    mPuppet.Command("DownKick1");
                    mPuppet.Command("Blank");
                }
                return;
            }
        }
        if (Random.Range(1, 100) > 92 && mPuppet.super > 99.0f)
        {
            mPuppet.Command("Super");
        }
        // Left needs both direction 1 and against or close range; any other combination, including
        // direction 1 at medium range, sends Right.
        if (Random.Range(1, 100) > 98)
        {
            if (mPuppet.direction == 1 && (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE))
            {
                mPuppet.Command("Left");
            }
            else
            {
                mPuppet.Command("Right");
            }
        }
	}

	protected override void OpponentStartUp(AttackPuppetState aAttackPuppetState)
    {
        // Two 1-in-99 rolls pick Block, then DownBlock, and return on the first that fires at
        // against or close range; a passing roll at any other range falls through.
        if (Random.Range(1, 100) > 98)
        {
            if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
            {
                mPuppet.Command("Block");
                return;
            }
        }
        if (Random.Range(1, 100) > 98)
        {
            if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
            {
                mPuppet.Command("DownBlock");
                return;
            }
        }
        // Only at DISTANCE_AGAINST, 2 in 99: direction 1 sends DashRight, the opposite mapping
        // from the walk and jump choices above.
        if (Random.Range(1, 100) > 97 && mCurrentDistance == DISTANCE_AGAINST)
        {
            if(mPuppet.direction == 1 )
            {
                mPuppet.Command("DashRight");
            }
            else
            {
                mPuppet.Command("DashLeft");
            }
        }
	}
	
	protected override void OpponentAttacking(AttackPuppetState aAttackPuppetState)
    {
        // On 69 of 99 rolls at against or close range it blocks, choosing DownBlock when the
        // current frame's attack is ATTACKTYPE_LOW and Block for any other type.
        if (Random.Range(1, 100) > 30)
        {
            if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
            {
                if (aAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_LOW)
                {
                    mPuppet.Command("DownBlock");
                }
                else if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
                {
                    mPuppet.Command("Block");
                }
            }
        }
	}
}
