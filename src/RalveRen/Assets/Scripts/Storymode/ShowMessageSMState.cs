/*
 * Asks the owning flow state to display message on entry.
 */
using UnityEngine;

public class ShowMessageSMState : StoryModeState
{
    public string message = "Enter Message";
    
    public ShowMessageSMState()
    {
    }

    public override void Enter()
    {
        // base.Enter runs first, so flowState must already be assigned.
        base.Enter();
        
        flowState.ShowMessage(message);
        Debug.Log(ENTER);
    }
    
    public override void Exit()
    {
        base.Exit();
    }
}
