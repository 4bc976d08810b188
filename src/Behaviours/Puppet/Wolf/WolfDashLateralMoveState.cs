/*
 * Adds nothing to DashLateralMovePuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfDashLateralMoveState : DashLateralMovePuppetState
{
}
