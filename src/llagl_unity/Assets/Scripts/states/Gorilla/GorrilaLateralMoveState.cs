/*
 * Gorilla walking state, with no additions to LateralMovePuppetState.
 */
using UnityEngine;

public class GorrilaLateralMoveState : LateralMovePuppetState
{
}
