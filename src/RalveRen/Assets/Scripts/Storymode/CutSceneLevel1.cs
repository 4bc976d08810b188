/*
 * Scripts the first level's cutscene by queuing states in order through the flow-state helpers:
 * two camera zooms, a demo camera animation, a series of paired puppet commands, a spoken message,
 * then more paired commands.
 */
using UnityEngine;

public class CutSceneLevel1 : StorymodeFlowState
{
    public CutSceneLevel1()
    {
    }

    public override void Enter()
    {
        // Every state is queued before base.Enter is called, so the whole sequence is in place
        // when the flow begins running.
        AddAnimateCameraState(true, 360, "CutsceneStandardCameraZoomOpponent");
        AddAnimateCameraState(true, 360, "CutsceneStandardCameraZoomPlayer");
        AddAnimateCameraState(true, 1, "DemoAnimation1");
        AddCommandPuppetState(true, 60, "Right", "Left");
        AddCommandPuppetState(true, 30, "Blank", "Blank");
        AddCommandPuppetState(true, 20, "Punch1", "Blank");
        AddCommandPuppetState(true, 25, "Blank", "Kick1");
        AddCommandPuppetState(true, 30, "Blank", "Blank");
        // The message state sits between command states, so the exchange pauses here for the
        // dialogue before the closing moves.
        AddShowMessageState("Whoa, partner.\nYou can't mess with\nthe Valley of Peace.\nLooks Like I'll have to\nteach you a lesson.");
        AddCommandPuppetState(true, 25, "Kick1", "Blank");
        AddCommandPuppetState(true, 5, "Blank", "Up");
        AddCommandPuppetState(true, 20, "Blank", "Kick1");
        AddCommandPuppetState(true, 30, "Right", "Left");
        AddCommandPuppetState(true, 5, "Blank", "Blank");
        base.Enter();
    }
}
