/*
 * Dash state inheriting all behaviour unchanged from DashLateralMovePuppetState.
 */
using UnityEngine;

public class PoDashLateralMoveState : DashLateralMovePuppetState {
}
