/*
 * Gorilla dash state, with no additions to DashLateralMovePuppetState.
 */
using UnityEngine;

public class GorrilaDashLateralMoveState : DashLateralMovePuppetState
{	
}
