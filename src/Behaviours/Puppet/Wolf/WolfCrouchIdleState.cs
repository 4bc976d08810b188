/*
 * Adds nothing to CrouchIdlePuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfCrouchIdleState : CrouchIdlePuppetState
{
}
