/*
 * Gorilla crouch idle state, with no additions to CrouchIdlePuppetState.
 */
using UnityEngine;

public class GorrilaCrouchIdleState : CrouchIdlePuppetState
{
}
