/*
 * Idles until the step count passes commandLength, then signals completion.
 */
using UnityEngine;

public class WaitSMState : StoryModeState
{
    public int commandLength = -1;
    
    public WaitSMState()
    {
    }
    
    public override void Execute(int aStep)
    {
        // Unlike the other step-limited states, this has no -1 guard, so every step above the
        // limit calls StateComplete again.
        if (aStep > commandLength)
        {
            StateComplete();
        }

        base.Execute(aStep);
    }
}
