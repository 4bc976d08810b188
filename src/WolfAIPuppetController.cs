/*
 * Drives Wolf's computer opponent by sending command strings to mPuppet. Choices come from Unity's
 * integer Random.Range(1, 100), which returns 1 to 99, so a test "> N" passes on 99 − N of the 99
 * values. Each overridden handler reacts to one situation, mostly reading mCurrentDistance and
 * mPuppet.direction. Several hand off to others: OpponentDown, OpponentNear, OpponentLowBlocking,
 * OpponentRecovering and OpponentStartUp fall through to OpponentAgainst, OpponentMedium or
 * OpponentFar. Every check draws a new number, so chained checks multiply their chances.
 */
using UnityEngine;
using System.Collections;

public class WolfAIPuppetController : AIPuppetController
{
    /// <summary>
    /// Command-string sequences filled once in Awake; they must exist before OpponentAgainst passes
    /// one to ExecuteCombo.
    /// </summary>
    protected ArrayList triplePunchCombo;
    protected ArrayList dashDashLeftPunchCombo;
    protected ArrayList dashDashRightPunchCombo;

    /// <summary>
    /// triplePunchCombo ends with 63 entries: one Punch1, thirty Blank/Punch1 pairs, then Punch1
    /// and Blank. Each dash list has 36 entries: thirty-one dashes, four Punch1 and a closing
    /// Blank.
    /// </summary>
    void Awake()
    {      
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
        dashDashLeftPunchCombo.Add("Punch1");
        dashDashLeftPunchCombo.Add("Punch1");
        dashDashLeftPunchCombo.Add("Punch1");
        dashDashLeftPunchCombo.Add("Punch1");
        dashDashLeftPunchCombo.Add("Blank");

        dashDashRightPunchCombo = new ArrayList();
        dashDashRightPunchCombo.Add("DashRight");
        for (i = 0; i < 30; i++)
        {
            dashDashRightPunchCombo.Add("DashRight");
        }
        dashDashRightPunchCombo.Add("Punch1");
        dashDashRightPunchCombo.Add("Punch1");
        dashDashRightPunchCombo.Add("Punch1");
        dashDashRightPunchCombo.Add("Punch1");
        dashDashRightPunchCombo.Add("Blank");

        
    }

    /// <summary>
    /// Passes the step straight to the base controller.
    /// </summary>
    public override void Execute(int aStep)
    {
        base.Execute(aStep);
    }

    /// <summary>
    /// Attacks in its own jump only on a 49-in-99 roll and only at close or against range. A second
    /// roll then picks Kick1 (51–99) or Punch1 (1–50).
    /// </summary>
    protected override void PuppetJumping()
    {      
        if (Random.Range(1, 100) > 50)
        {
            if (mCurrentDistance == DISTANCE_CLOSE || mCurrentDistance == DISTANCE_AGAINST)
            {
                if (Random.Range(1, 100) > 50)
                {
                    mPuppet.Command("Kick1");
                }
                else
                {
                    mPuppet.Command("Punch1");
                }
            }
        }
    }

    /// <summary>
    /// The two checks are independent, so one call can send both Kick1 and Block. Kick1 needs 98 or
    /// 99 (2 in 99) at close range. Block needs the opponent's jump to be attacking plus a 49-in-99
    /// roll.
    /// </summary>
    protected override void OpponentJumping(JumpMovePuppetState aJumpPuppetState)
    {
        
        if (Random.Range(1, 100) > 97)
        {
            if (mCurrentDistance == DISTANCE_CLOSE || mCurrentDistance == DISTANCE_AGAINST)
            {
                mPuppet.Command("Kick1");
            }
        }

        if (aJumpPuppetState.isAttacking)
        {
            if (Random.Range(1, 100) > 50)
            {
                mPuppet.Command("Block");
            }
        }
    }

    /// <summary>
    /// The switch only adds a step. At against range OpponentAgainst runs and then OpponentFar
    /// still runs; at any other range only OpponentFar runs.
    /// </summary>
    protected override void OpponentDown()
    {
      switch (mCurrentDistance)
        {
            case DISTANCE_AGAINST:
                OpponentAgainst();
                break;
        }

        OpponentFar();
    }

    /// <summary>
    /// Tries each option in order with a fresh roll and stops at the first hit. A full meter (super
    /// &gt;= 99) sends Super without returning, so an attack can follow in the same call. Later
    /// options get only the leftover chance. For example, Kick1 is reached after five misses, about
    /// 0.85 of calls, and then hits 49/99, so it lands about 42% of the time.
    /// </summary>
    protected override void OpponentAgainst()
    {
        if (mPuppet.super >= 99)
        {
            mPuppet.Command("Super");
        }

        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("DownKick1");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("DownPunch1");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("QuarterCircleHalfLeftPunch");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 90)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }


        // 4 in 99; hands the 63-entry combo to ExecuteCombo.
        if (Random.Range(1, 100) > 95)
        {
            ExecuteCombo(triplePunchCombo);
            return;
        }

        if (Random.Range(1, 100) > 50)
        {
            mPuppet.Command("Kick1");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 30)
        {
            mPuppet.Command("Punch1");
            mPuppet.Command("Blank");
            return;
        }

    }

    /// <summary>
    /// In order: 9 in 99 the right-hand special, else 19 in 99 a step, else 49 in 99
    /// OpponentAgainst, which rolls its own chain again.
    /// </summary>
    protected override void OpponentNear()
    {
        if (Random.Range(1, 100) > 90)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 80)
        {
            // A direction of 1 picks the Left variant and any other value picks Right; every
            // handler uses this mapping.
            if (mPuppet.direction == 1)
            {
                mPuppet.Command("Left");
            }
            else
            {
                mPuppet.Command("Right");
            }
            return;
        }

        if (Random.Range(1, 100) > 50)
        {
            OpponentAgainst();
        }
    }

    /// <summary>
    /// Checks the meter first and sends Super without returning. Then it jumps (LeftUp/RightUp plus
    /// Blank) on 1 in 99, or steps on 59 in 99; if both miss, nothing further is sent.
    /// </summary>
    protected override void OpponentMedium()
    {
        if (mPuppet.super >= 99)
        {
            mPuppet.Command("Super");
        }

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
            return;
        }

        if (Random.Range(1, 100) > 40)
        {
            if (mPuppet.direction == 1)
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

    /// <summary>
    /// Only dashes, on 1 in 99, and never while the opponent's state is PUPPETSTATE_AIR. It is also
    /// the fallback for OpponentDown and OpponentRecovering.
    /// </summary>
    protected override void OpponentFar()
    {
        if (Random.Range(1, 100) > 98)
        {
            if (mOpponent.currentState.stateType != PuppetState.PUPPETSTATE_AIR)
            {
                if (mPuppet.direction == 1)
                {
                    mPuppet.Command("DashLeft");
                    mPuppet.Command("Blank");
                }
                else
                {
                    mPuppet.Command("DashRight");
                    mPuppet.Command("Blank");
                }
            }
        }
    }

    /// <summary>
    /// At against range it only tries a 9-in-99 DownKick1. At every other range it always moves: at
    /// medium range it dashes on 1 in 99 and otherwise steps, and at other ranges it steps.
    /// </summary>
    protected override void OpponentBlocking()
    {
        if (mCurrentDistance == DISTANCE_AGAINST)
        {
            if (Random.Range(1, 100) > 90)
            {
                mPuppet.Command("DownKick1");
                mPuppet.Command("Blank");
            }
        }
        else
        {
            if (mPuppet.direction == 1)
            {
                if (mCurrentDistance == DISTANCE_MEDIUM)
                {
                    if (Random.Range(1, 100) > 98)
                    {
                        mPuppet.Command("DashLeft");
                    }
                    else
                    {
                        mPuppet.Command("Left");
                    }
                }
                else
                {
                    mPuppet.Command("Left");
                }
            }
            else
            {
                if (mCurrentDistance == DISTANCE_MEDIUM)
                {
                    if (Random.Range(1, 100) > 98)
                    {
                        mPuppet.Command("DashRight");
                    }
                    else
                    {
                        mPuppet.Command("Right");
                    }
                    
                }
                else
                {
                    mPuppet.Command("Right");
                }
            }
        }
    }

    /// <summary>
    /// At medium or close range it always sends a jump and returns. At against range a 4-in-99 roll
    /// steps to the opposite side of the usual mapping (Right when direction is 1). Everything
    /// else, including a missed roll or far range, falls into OpponentMedium.
    /// </summary>
    protected override void OpponentLowBlocking()
    {
        if (mCurrentDistance == DISTANCE_MEDIUM || mCurrentDistance == DISTANCE_CLOSE)
        {
            if (mPuppet.direction == 1)
            {                
                mPuppet.Command("LeftUp");                
            }
            else
            {
               mPuppet.Command("RightUp");
            }
            return;
        }

        if (mCurrentDistance == DISTANCE_AGAINST)
        {
            if (Random.Range(1, 100) > 95)
            {
                if (mPuppet.direction == 1)
                {
                    mPuppet.Command("Right");
                }
                else
                {
                    mPuppet.Command("Left");
                }
                return;
            }
        }

        OpponentMedium();
    }



    /// <summary>
    /// The 1-in-99 outer gate keeps this rare. Inside it, at medium, close or against range, the
    /// options run in order and return on a hit. Any miss ends in OpponentFar.
    /// </summary>
    protected override void OpponentRecovering(AttackPuppetState aAttackPuppetState)
    {
        if (Random.Range(1, 100) > 98)
        {
            if (mCurrentDistance == DISTANCE_MEDIUM || mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
            {
                if (Random.Range(1, 100) > 98)
                {
                    mPuppet.Command("DownKick1");
                    mPuppet.Command("Blank");
                    return;
                }

                if (Random.Range(1, 100) > 98)
                {
                    mPuppet.Command("DownPunch1");
                    mPuppet.Command("Blank");
                    return;
                }

                if (Random.Range(1, 100) > 80)
                {
                    mPuppet.Command("HalfCircleRight");
                    mPuppet.Command("Blank");
                    return;
                }

                if (Random.Range(1, 100) > 40)
                {
                    if (mPuppet.direction == 1)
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
            
            
        }

        OpponentFar();

    }

    /// <summary>
    /// This gate uses Random.Range(1, 110), which returns 1 to 109, so it passes on 100–109 (10 in
    /// 109). It also needs the puppet in PUPPETSTATE_MOVE at against or close range. It then sends
    /// HalfCircleRight (9/99) or Block, and on a further 9 in 99 also runs OpponentAgainst.
    /// Otherwise there is a 1-in-99 DownBlock at close range.
    /// </summary>
    protected override void OpponentStartUp(AttackPuppetState aAttackPuppetState)
    {

        if (Random.Range(1, 110) > 99)
        {
            if (mPuppet.currentState.stateType == PuppetState.PUPPETSTATE_MOVE)
            {
                if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
                {

                    if (Random.Range(1, 100) > 90)
                    {
						mPuppet.Command("HalfCircleRight");
                    }
                    else
                    {
                        mPuppet.Command("Block");
                    }

					if (Random.Range(1, 100) > 90)
                    {
						OpponentAgainst();
                    }
                    
                    return;
                }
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
    }

    /// <summary>
    /// On 11 in 99 it matches the attack's height, at any distance: DownBlock for ATTACKTYPE_LOW
    /// and Block for anything else.
    /// </summary>
    protected override void OpponentAttacking(AttackPuppetState aAttackPuppetState)
    {

        if (Random.Range(1, 100) > 88)
        {
            if (aAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_LOW)
            {
                mPuppet.Command("DownBlock");
            }
            else
            {
                mPuppet.Command("Block");
            }

            return;
        }
    }
 
 
}
