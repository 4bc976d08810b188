/*
 * Chooses Wolf's computer-opponent commands with the same Random.Range(1, 100) scheme, where "> N"
 * passes 99 − N of the 99 values, but with its own odds and options. It always attacks in its own
 * jump and can jump at a jumping opponent. It answers a blocking opponent with
 * QuarterCircleHalfRightPunch and blocks only at close range. OpponentDown, OpponentLowBlocking
 * and OpponentRecovering hand off to OpponentAgainst, OpponentMedium or OpponentFar. OpponentFar
 * and OpponentLowBlocking write to Debug.Log on every call.
 */
using UnityEngine;
using System.Collections;

public class WolfAIPuppetControllerBoss : AIPuppetController
{
    protected ArrayList triplePunchCombo;
    protected ArrayList dashDashLeftPunchCombo;
    protected ArrayList dashDashRightPunchCombo;

    /// <summary>
    /// Builds only triplePunchCombo, 63 entries: Punch1, thirty Blank/Punch1 pairs, then Punch1 and
    /// Blank. The two dash lists are not assigned here.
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
    }

    /// <summary>
    /// Passes the step straight to the base controller.
    /// </summary>
    public override void Execute(int aStep)
    {
        base.Execute(aStep);
    }

    /// <summary>
    /// Always attacks in its own jump, with no distance check: Kick1 on 51–99, otherwise Punch1.
    /// </summary>
    protected override void PuppetJumping()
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

    /// <summary>
    /// The &amp;&amp; evaluates the roll before the range. So the else-if draws a second number
    /// both when the roll misses and when it hits at the wrong range; that 3-in-99 roll makes the
    /// puppet jump. Blocking an attacking jump is checked separately and can add Block in the same
    /// call.
    /// </summary>
    protected override void OpponentJumping(JumpMovePuppetState aJumpPuppetState)
    {
        if (Random.Range(1, 100) > 98 && (mCurrentDistance == DISTANCE_CLOSE || mCurrentDistance == DISTANCE_AGAINST))
        {
            mPuppet.Command("Kick1");
        }
        else if (Random.Range(1, 100) > 96)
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

        if (aJumpPuppetState.isAttacking)
        {
            if (Random.Range(1, 100) > 50)
            {
                mPuppet.Command("Block");
            }
        }
    }

    /// <summary>
    /// At against range OpponentAgainst runs, then OpponentMedium always runs, so one call can send
    /// two sets of commands.
    /// </summary>
    protected override void OpponentDown()
    {
        switch (mCurrentDistance)
        {
            case DISTANCE_AGAINST:
                OpponentAgainst();
                break;
        }

        OpponentMedium();
    }

    /// <summary>
    /// Opens with a 1-in-99 special before the meter check, so that special can pre-empt a ready
    /// Super. Super does not return. The remaining options run in order with fresh rolls; for
    /// example, the combo is tried only after three further misses.
    /// </summary>
    protected override void OpponentAgainst()
    {

        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }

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
    /// 6 in 99 the special, else 7 in 99 a jump. A full meter adds only a 4-in-99 Super that does
    /// not return, followed by a 4-in-99 step, so most calls send nothing.
    /// </summary>
    protected override void OpponentNear()
    {
        if (Random.Range(1, 100) > 93)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 92)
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

        if (mPuppet.super >= 99)
        {
            if (Random.Range(1, 100) > 95)
            {
                mPuppet.Command("Super");
            }
        }

        if (Random.Range(1, 100) > 95)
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
    /// No meter check here. It sends the special on 1 in 99, then a jump on 7 in 99, then a step on
    /// 59 in 99, each only on the earlier misses.
    /// </summary>
    protected override void OpponentMedium()
    {
        if (Random.Range(1, 100) > 98)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }

        if (Random.Range(1, 100) > 92)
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
    /// Logs before rolling on every call. It dashes on 1 in 99 unless the opponent is in
    /// PUPPETSTATE_AIR.
    /// </summary>
    protected override void OpponentFar()
    {
		Debug.Log("OpponentFar");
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
    /// At against range a 9-in-99 DownKick1 returns. A miss there, or any other range, gets a
    /// 6-in-99 QuarterCircleHalfRightPunch.
    /// </summary>
    protected override void OpponentBlocking()
    {
        if (mCurrentDistance == DISTANCE_AGAINST)
        {
            if (Random.Range(1, 100) > 90)
            {
                mPuppet.Command("DownKick1");
                mPuppet.Command("Blank");
                return;
            }
        }

        if (Random.Range(1, 100) > 93)
        {
            mPuppet.Command("QuarterCircleHalfRightPunch");
            mPuppet.Command("Blank");
            return;
        }
     
    }

    /// <summary>
    /// At medium or close range it always jumps. At against range a 4-in-99 roll steps to the
    /// opposite side of the usual mapping. Anything else falls to OpponentMedium. The logs show
    /// which branch ran.
    /// </summary>
    protected override void OpponentLowBlocking()
    {
		Debug.Log("OpponentLowBlocking ===========");
        if (mCurrentDistance == DISTANCE_MEDIUM || mCurrentDistance == DISTANCE_CLOSE)
        {
			Debug.Log("OpponentLowBlocking medium close");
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
			Debug.Log("OpponentLowBlocking against close");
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
    /// The outer gate passes on 94–99 (6 in 99). Inside it, the options run in order at medium,
    /// close or against range and return on a hit. Any miss ends in OpponentFar, which also logs.
    /// </summary>
    protected override void OpponentRecovering(AttackPuppetState aAttackPuppetState)
    {
        if (Random.Range(1, 100) > 93)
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
    /// Needs a 3-in-99 roll, the puppet in PUPPETSTATE_MOVE, and against or close range. It then
    /// sends HalfCircleRight (9/99) or Block, and on 49 in 99 also runs OpponentAgainst. Otherwise
    /// there is a 1-in-99 DownBlock at close range.
    /// </summary>
    protected override void OpponentStartUp(AttackPuppetState aAttackPuppetState)
    {

        if (Random.Range(1, 100) > 96)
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

                    if (Random.Range(1, 100) > 50)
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

    protected override void OpponentAttacking(AttackPuppetState aAttackPuppetState)
    {

        // 39 in 99. A block matching the attack's height is sent only at against or close range.
        // At other ranges a successful roll sends nothing but still returns.
        if (Random.Range(1, 100) > 60)
        {
            if (aAttackPuppetState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_LOW)
            {
                if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
                {
                    mPuppet.Command("DownBlock");
                }
            }
            else
            {
                if (mCurrentDistance == DISTANCE_AGAINST || mCurrentDistance == DISTANCE_CLOSE)
                {
                    mPuppet.Command("Block");
                }
            }

            return;
        }
    }
 
 
}
