/*
 * Base for story-mode steps. A flow state injects the puppets, camera, actions controller and
 * owning flow through the properties. Execute advances the shared actions controller with each
 * step, StateComplete signals the end by dispatching EVENT_STATEFINISHED, and Exit clears
 * listeners so a finished state stops notifying anyone.
 */
using UnityEngine;

public class StoryModeState : BasicState
{
    public const string EVENT_STATEFINISHED = "stateFinished";
    
    protected Puppet mLeftPuppet;
    protected Puppet mRightPuppet;
    protected Camera mGameCamera;
    protected ActionsController mActionsController;
    protected StorymodeFlowState mFlowState;
    
    public bool waitForComplete = true;
    
    public Puppet leftPuppet
    {
        get { return mLeftPuppet; }
        set { mLeftPuppet = value; }
    }
    
    public Puppet rightPuppet
    {
        get { return mRightPuppet; }
        set { mRightPuppet = value; }
    }
    
    public Camera gameCamera
    {
        get { return mGameCamera; }
        set { mGameCamera = value; }
    }
    
    public ActionsController actionsController
    {
        get { return mActionsController; }
        set { mActionsController = value; }
    }

    public StorymodeFlowState flowState
    {
        get { return mFlowState; }
        set { mFlowState = value; }
    }
    
    public virtual void StateComplete()
    {
        // Listeners registered for stateFinished react to this event, and subclasses call it once
        // their step limit is passed.
        DispatchEvent(EVENT_STATEFINISHED);
    }
    
    public override void Execute(int aStep)
    {
        // actionsController must be set before the first Execute, because it is dereferenced on
        // every step.
        mActionsController.Execute(aStep);
        
        base.Execute(aStep);
    }

    public override void Exit()
    {
        // Listeners are cleared before base.Exit, so the stateFinished handlers of a finished
        // state cannot fire again.
        ResetListeners();
        
        base.Exit();
    }
}
