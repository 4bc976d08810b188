/*
 * Plays a named camera animation on entry and completes the state once the step count passes
 * commandLength.
 */
using UnityEngine;

public class AnimateCameraState : StoryModeState
{
    public string cameraAnimationName;
    public int commandLength = -1;
    
    public AnimateCameraState()
    {
    }

    private void Awake()
    {
    }

    public override void Enter()
    {
        base.Enter();
        
        gameCamera.animation.Play(cameraAnimationName);
    }
    
    public override void Execute(int aStep)
    {
        // With commandLength 360, step 361 fires completion. With the default -1, any step of 0 or
        // more completes at once. Afterwards base.Execute receives -1.
        if (aStep > commandLength && aStep != -1)
        {
            aStep = -1;
            StateComplete();
        }
        
        base.Execute(aStep);
    }
}
