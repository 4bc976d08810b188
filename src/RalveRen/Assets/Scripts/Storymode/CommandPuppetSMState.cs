/*
 * Sends one command to each puppet on entry, then completes once the step passes commandLength.
 */
using UnityEngine;

public class CommandPuppetSMState : StoryModeState
{
    public string leftPuppetCommand = "Blank";
    public string rightPuppetCommand = "Blank";
    public int commandLength = -1;

    public CommandPuppetSMState()
    {
    }

    private void Awake()
    {
    }

    public override void Enter()
    {
        // The commands go out before base.Enter runs.
        leftPuppet.Command(leftPuppetCommand);
        rightPuppet.Command(rightPuppetCommand);

        base.Enter();
    }
    
    public override void Execute(int aStep)
    {
        // With commandLength 25, completion fires at step 26. After that, base.Execute and the
        // actions controller receive -1 instead of the real step.
        if (aStep > commandLength && aStep != -1)
        {
            aStep = -1;
            StateComplete();
        }
        
        base.Execute(aStep);
    }
}
