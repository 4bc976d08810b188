/*
 * Adds nothing to LateralMovePuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfLateralMoveState : LateralMovePuppetState
{
}
