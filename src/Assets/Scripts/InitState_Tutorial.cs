/*
 * Runs the standard round setup, then deactivates the opponent puppet and its children.
 */
using UnityEngine;

public class InitState_Tutorial : InitState
{
    public override void Enter()
    {
        base.Enter();
        mRightPuppet.gameObject.SetActiveRecursively(false);
    }
    

}
